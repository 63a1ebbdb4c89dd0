/*
 * Looks up a product's stock by item number, typed or read from a barcode, through an OData web
 * service using NTLM credentials, and posts a counted quantity as an inventory record. The search
 * and scan handlers put the item number in txtProducto and call ProductoListUbic, which stores the
 * returned rows in _Producto. They then show the rows whose Total is not "0", either in labels or
 * in listView. Choosing a list row opens the quantity panel, filled from that row. btnGrabar then
 * calls Grabar, which asks UltimoMovimiento for the last IdProceso and posts a record with the
 * next id.
 */
using AppInventario.Clases;
using AppInventario.Models;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing;

namespace AppInventario.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Main : ContentPage
    {
        const int RefreshDuration = 2;

        ItemP _selectedItem;

        RestService _restService;
        public ObservableCollection<ItemP> Items { get; }

        public Command LoadItemsCommand { get; }
        public Command AddItemCommand { get; }

        public Command<ItemP> ItemTapped { get; }

        /// <summary>
        /// Holds the rows from the latest ProductoListUbic call; the handlers read it right after
        /// that call rather than using its return value.
        /// </summary>
        public List<Producto> _Producto { get; set; }

        public List<RegistroInventario> _RegistroInventario { get; set; }

        /// <summary>
        /// Static, so the shown rows are shared by every Main instance; each list-filling handler
        /// replaces it with a new list before adding rows.
        /// </summary>
        public static List<ElementoListP> _ProductoMuestra { get; set; }
        private Producto ProductoMuestra { get; set; }
        public Main()
        {

            InitializeComponent();


            var dataTemplate = new DataTemplate(typeof(AppInventario.CustomControls.CustomCell));

            // Each cell binds CustomCell's three properties to the Name, Age and Location
            // properties of its row.
            dataTemplate.SetBinding(AppInventario.CustomControls.CustomCell.NameProperty, "Name");
            dataTemplate.SetBinding(AppInventario.CustomControls.CustomCell.AgeProperty, "Age");
            dataTemplate.SetBinding(AppInventario.CustomControls.CustomCell.LocationProperty, "Location");

            var listView = new ListView { ItemTemplate = dataTemplate };

            var btnChange = new Button
            {
                Text = "Change Binding Context"
            };

            btnChange.Clicked += (sender, e) =>
            {
                listView.ItemsSource = DatosConect2.People;
            };

        }

        /// <summary>
        /// Shows the first lookup result in labels instead of the list, and hides the quantity
        /// panel first so a stale selection cannot be saved.
        /// </summary>
        private async void btnScan_Clicked(object sender, EventArgs e)
        {
            Label1.IsVisible = false;
            txtCantidad.IsVisible = false;
            Separador1.IsVisible = false;
            Separador2.IsVisible = false;
            Label_UbicacionSel.IsVisible = false;
            btnGrabar.IsVisible = false;
            var scan = new ZXing.Net.Mobile.Forms.ZXingScannerPage();
            await Application.Current.MainPage.Navigation.PushModalAsync(scan);
            // The result is handled on the main thread because it closes the scanner and updates
            // page controls. The scanner stops at the first read, so it is closed only once.
            scan.OnScanResult += (result) =>
            {
                scan.IsScanning = false;
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Application.Current.MainPage.Navigation.PopModalAsync();
                    // An empty read keeps the previous txtProducto text, so the lookup below
                    // repeats for the previous item.
                    if (!String.IsNullOrEmpty(result.Text))
                    {
                        txtProducto.Text = result.Text;

                    }

                    ProductoListUbic();


                    // The labels are overwritten for each row with a nonzero Total, so they end
                    // with the last such row. For example, with totals "5", "0" and "3", the
                    // labels show the third row; with no such row they keep their earlier values.
                    foreach (Producto itemv in _Producto)
                    {
                        // Total is compared as text, so only the exact string "0" is skipped.
                        if (itemv.Total != "0") { 

                            Label_Producto.Text = itemv.Item_No.ToString();
                            Label_Descripcion.Text = itemv.Description.ToString();
                            Label_Cantidad.Text = itemv.Total.ToString();

                            Label_Ubicacion.Text = itemv.Bin_Code.ToString();



                        }


                    }
                });
            };
        }
        /// <summary>
        /// Runs the lookup for the typed item number and lists one row per bin with stock;
        /// Label_Descripcion ends with the description of the last listed row.
        /// </summary>
        private void btnEjecutaWeb_Clicked(object sender, EventArgs e)
        {
            // Separador3 is only ever made visible, here and in OnItemSelected.
            Separador3.IsVisible = true;
            Label1.IsVisible = false;
            txtCantidad.IsVisible = false;
            Separador1.IsVisible = false;
            Separador2.IsVisible = false;
            Label_UbicacionSel.IsVisible = false;
          
            btnGrabar.IsVisible = false;

            ProductoListUbic();

            _ProductoMuestra = new List<ElementoListP>();

            foreach (Producto itemv in _Producto)
            {
                if (itemv.Total != "0")
                {


                    Label_Descripcion.Text = itemv.Description.ToString();
                    // Each list row is built from the item number, total and bin code, in that
                    // order.
                    ElementoListP Elemento = new ElementoListP(itemv.Item_No.ToString(),
                        itemv.Total.ToString(),
                        itemv.Bin_Code.ToString());
                    _ProductoMuestra.Add(Elemento);
                }
            }

            listView.ItemsSource = _ProductoMuestra;
        }

        private void btnGrabar_Clicked(object sender, EventArgs e)
        {
            Grabar();
        }

        /// <summary>
        /// Sends a blocking GET on the calling thread, so the page waits for the service before the
        /// handlers continue.
        /// </summary>
        public List<Producto> ProductoListUbic()
        {

            var client = new RestClient(DatosConect.Servidor);
            client.Authenticator =
            new NtlmAuthenticator(DatosConect.UsuarioServidor, DatosConect.PassUsuarioServidor);

            // Doubling single quotes keeps the OData string literal intact: A'1 becomes 'A''1'. A
            // null text interpolates as empty, giving Item_No eq ''.
            var itemNo = txtProducto.Text?.Replace("'", "''");

            // Only rows in the GENERAL location are asked for, the same warehouse that Grabar
            // writes as Almacen.
            var request = new RestRequest($"QInventarioUb?$format=json&$filter=Item_No eq '{itemNo}' and Location_Code eq 'GENERAL'", Method.GET);

            IRestResponse response = client.Execute(request); // envia la peticion hay que enviarla a un string


            // The OData JSON response carries its rows in the "value" array. No response, or one
            // without rows, gives an empty list.
            _Producto = Newtonsoft.Json.JsonConvert.DeserializeObject<ProductoJson>(response.Content)?.value ?? new List<Producto>();


            // Returns the same list that is stored in _Producto.
            return _Producto;

        }
        public void Grabar()

        {


            // The new record's id is the last one plus one: if the last record has 41, this record
            // gets 42; with no records it gets 1. This GET runs before the quantity is checked.
            int UltimoIdProceso = UltimoMovimiento();
            RestClient client = new RestClient(DatosConect.Servidor);
            client.Authenticator =
               new NtlmAuthenticator(DatosConect.UsuarioServidor, DatosConect.PassUsuarioServidor);




            RestRequest request = new RestRequest("WebServicesProcess", Method.POST);



            //Efectuar insert a la tabla de registro Inventario 
            RegistroInventario _RegistroInventario = new RegistroInventario();
            _RegistroInventario.IdProceso = UltimoIdProceso + 1;
            _RegistroInventario.NProducto = txtProducto.Text;
            _RegistroInventario.Variante = "";
            _RegistroInventario.Almacen = "GENERAL";
            // btnGrabar is only made visible by OnItemSelected, which also sets this label to the
            // selected row's bin.
            _RegistroInventario.Ubicacion = Label_UbicacionSel.Text;
            _RegistroInventario.APPOrigen = "APPInventario";
            _RegistroInventario.Empresa = "GIL";
            // Text that is no number shows the error alert and keeps the panel, before the record is
            // posted.
            if (!decimal.TryParse(txtCantidad.Text, out decimal cantidad))
            {
                OnAlertSimple2();
                return;
            }
            _RegistroInventario.Cantidad = cantidad;
            _RegistroInventario.Revisado = false;
            _RegistroInventario.Procesado = false;
            _RegistroInventario.Unidad = "";
            // DateTime.Today is the device's local date with the time set to midnight.
            _RegistroInventario.FechaD = DateTime.Today;


            // The anonymous object fixes the JSON field names, so Unidad is sent as UnidadMedida.
            var jsonbody = new
            {
                IdProceso = _RegistroInventario.IdProceso,
                NProducto = _RegistroInventario.NProducto,
                Variante = _RegistroInventario.Variante,
                Almacen = _RegistroInventario.Almacen,
                Ubicacion = _RegistroInventario.Ubicacion,
                Cantidad = _RegistroInventario.Cantidad,
                UnidadMedida = _RegistroInventario.Unidad,
                APPOrigen = _RegistroInventario.APPOrigen,
                Empresa = _RegistroInventario.Empresa,
                Procesado = _RegistroInventario.Procesado,
                Revisado = _RegistroInventario.Revisado,

                FechaD = _RegistroInventario.FechaD
            };

            request.AddJsonBody(jsonbody);

            IRestResponse response = client.Execute(request);

            // Success is judged by the reason phrase of HTTP 201; any other answer, including no
            // response at all, shows the error alert.
            if (response.StatusDescription == "Created")
            {
                OnAlertSimple();
            }
            else
            {
                OnAlertSimple2();
            }

            // The panel is hidden after a post whether or not it succeeded, but not after a
            // quantity that fails to parse.
            Label1.IsVisible = false;
            txtCantidad.IsVisible = false;
            Separador1.IsVisible = false;
            Separador2.IsVisible = false;
            Label_UbicacionSel.IsVisible = false;

            btnGrabar.IsVisible = false;

        }

        /// <summary>
        /// Being async void, the alert is not awaited by Grabar, so the panel is hidden while the
        /// alert is still showing.
        /// </summary>
        async void OnAlertSimple()
        {
            await DisplayAlert("Información", "Su registro se ha cargado", "OK");
        }
        async void OnAlertSimple2()
        {
            await DisplayAlert("Error", "El registro no se ha cargado", "OK");
        }
        /// <summary>
        /// Fetches every WebServicesProcess record as JSON and keeps them in the
        /// _RegistroInventario property.
        /// </summary>
        public int UltimoMovimiento()
        {




            var client = new RestClient(DatosConect.Servidor);
            client.Authenticator =
            new NtlmAuthenticator(DatosConect.UsuarioServidor, DatosConect.PassUsuarioServidor);


            var request = new RestRequest("WebServicesProcess?$format=json", Method.GET);

            IRestResponse response = client.Execute(request); // envia la peticion hay que enviarla a un string



            // The empty list is the fallback when the response cannot be read into rows.
            _RegistroInventario = new List<RegistroInventario>();

            _RegistroInventario = Newtonsoft.Json.JsonConvert.DeserializeObject<RegistroInventarioJson>(response.Content)?.value ?? _RegistroInventario;






            // This takes the last record in the order the service returns, not the highest
            // IdProceso. An empty result, or no response, gives 0.
            int id = _RegistroInventario.LastOrDefault()?.IdProceso ?? 0;
            return id;

        }

        /// <summary>
        /// Works like btnScan_Clicked, except that the result fills listView instead of the labels.
        /// </summary>
        private async void OnButtonClicked(object sender, EventArgs e)
        {
            Label1.IsVisible = false;
            txtCantidad.IsVisible = false;
            Separador1.IsVisible = false;
            Separador2.IsVisible = false;
            Label_UbicacionSel.IsVisible = false;
            btnGrabar.IsVisible = false;
            var scan = new ZXing.Net.Mobile.Forms.ZXingScannerPage();
            await Application.Current.MainPage.Navigation.PushModalAsync(scan);
            scan.OnScanResult += (result) =>
            {
                scan.IsScanning = false;
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Application.Current.MainPage.Navigation.PopModalAsync();
                    if (!String.IsNullOrEmpty(result.Text))
                    {
                        txtProducto.Text = result.Text;

                    }

                    ProductoListUbic();

                    _ProductoMuestra = new List<ElementoListP>();

                    foreach (Producto itemv in _Producto)
                    {
                        if (itemv.Total != "0")
                        {

                            Label_Descripcion.Text = itemv.Description.ToString();

                            ElementoListP Elemento = new ElementoListP(itemv.Item_No.ToString(),
                                itemv.Total.ToString(),
                                itemv.Bin_Code.ToString());
                            _ProductoMuestra.Add(Elemento);
                        }
                    }


                    listView.ItemsSource = _ProductoMuestra;

                });
            };
        }

        /// <summary>
        /// Same lookup and list as btnEjecutaWeb_Clicked, but it leaves the quantity panel and the
        /// description label as they were.
        /// </summary>
        private void OnButtonClicked2(object sender, EventArgs e)
        {



            _ProductoMuestra = new List<ElementoListP>();

             ProductoListUbic();

            foreach (Producto itemv in _Producto)
            {
                if (itemv.Total != "0")
                {
                    ElementoListP Elemento = new ElementoListP(itemv.Item_No.ToString(),
                        itemv.Total.ToString(),
                        itemv.Bin_Code.ToString());
                    _ProductoMuestra.Add(Elemento);
                }
            }

            listView.ItemsSource = _ProductoMuestra;
        }

        /// <summary>
        /// Opens the quantity panel with the tapped row's values, so the user can correct the count
        /// before saving.
        /// </summary>
        public void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {

            // Resetting SelectedItem at the end raises this event again with null, and this return
            // ends that second call.
            if (e.SelectedItem == null)
                return;


            // The cast relies on ItemsSource holding ElementoListP rows, as every handler that
            // sets it does.
            var Elemento = (ElementoListP)e.SelectedItem;


            Separador3.IsVisible = true;
            Label1.IsVisible = true;
            txtCantidad.IsVisible = true;
            Separador1.IsVisible = true;
            Separador2.IsVisible = true;
            Label_UbicacionSel.IsVisible = true;
            // The quantity field starts at the row's Age value and the location label takes its
            // Location, which Grabar posts as Ubicacion.
            txtCantidad.Text = Elemento.Age;
            Label_UbicacionSel.Text = Elemento.Location;
            btnGrabar.IsVisible = true;
            ((ListView)sender).SelectedItem = null;
        }

    }
}
