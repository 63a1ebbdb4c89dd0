// Stand-in for the Android device: starts the head's launcher activity as Android does, shows the
// screen as text and takes typed commands, one a line, until the input ends:
// type <x:Name> <text>, tap <button text or x:Name>, select <row>, scan [code], quit.
using Android.App;
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using ZXing.Net.Mobile.Forms;

namespace AndroidDevice
{
    public class Dispositivo
    {
        readonly StringBuilder alertas = new StringBuilder();

        public static void Main()
        {
            var dispositivo = new Dispositivo();
            dispositivo.Iniciar();
            Console.Write(dispositivo.Pantalla());
            string linea;
            while ((linea = Console.ReadLine()) != null && linea.Trim() != "quit")
            {
                Console.WriteLine("> " + linea);
                dispositivo.Ejecutar(linea);
                Console.Write(dispositivo.Pantalla());
            }
        }

        // Starts the activity marked MainLauncher, as Android does when the app is opened.
        public void Iniciar()
        {
            var lanzador = Assembly.Load("AppInventario.Droid").GetTypes()
                .Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            var actividad = (Activity)Activator.CreateInstance(lanzador);
            // Each alert is written into the next screen text and answered at once with false, as
            // though its cancel button were pressed; on Android, DisplayAlert waits until the user
            // picks a button.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (pagina, alerta) =>
            {
                alertas.AppendLine($"alert {alerta.Title}: {alerta.Message} [{alerta.Cancel}]");
                alerta.Result.TrySetResult(false);
            });
            typeof(Activity).GetMethod("OnCreate", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(actividad, new object[] { null });
        }

        // The modal page on top, else the page that the shell shows, made and marked as shown as
        // the platform's renderers do (a page hands its alerts to the platform once it is shown).
        public Page PaginaActual
        {
            get
            {
                var principal = Application.Current.MainPage;
                var pagina = principal.Navigation.ModalStack.LastOrDefault()
                    ?? ((IShellContentController)((Shell)principal).CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();
                pagina.IsPlatformEnabled = true;
                return pagina;
            }
        }

        public string Pantalla()
        {
            var texto = new StringBuilder($"== {PaginaActual.GetType().Name} ==\n");
            Escribir(PaginaActual, texto);
            texto.Append(alertas);
            alertas.Clear();
            return texto.ToString();
        }

        public void Ejecutar(string linea)
        {
            var partes = linea.Trim().Split(' ', 2);
            var resto = partes.Length > 1 ? partes[1] : "";
            switch (partes[0])
            {
                case "type":
                    var nombreYTexto = resto.Split(' ', 2);
                    Buscar<Entry>(nombreYTexto[0]).Text = nombreYTexto.Length > 1 ? nombreYTexto[1] : "";
                    break;
                case "tap":
                    ((IButtonController)Buscar<Button>(resto)).SendClicked();
                    break;
                case "select":
                    var lista = Visibles(PaginaActual).OfType<ListView>().Single();
                    var fila = int.Parse(resto) - 1;
                    lista.NotifyRowTapped(fila, Celdas(lista)[fila]);
                    break;
                case "scan":
                    ((ZXingScannerPage)PaginaActual).Leer(resto);
                    break;
                default:
                    throw new ArgumentException($"unknown command: {linea}");
            }
        }

        // A visible element of the page by its x:Name or, for a button, its text.
        T Buscar<T>(string nombre) where T : VisualElement =>
            Visibles(PaginaActual).OfType<T>().First(e => Nombre(e) == nombre || (e as Button)?.Text == nombre);

        static System.Collections.Generic.IEnumerable<Element> Visibles(Element elemento)
        {
            if (elemento is VisualElement visual && !visual.IsVisible)
                yield break;
            yield return elemento;
            if (elemento is ListView)
                yield break;
            foreach (var hijo in ((IElementController)elemento).LogicalChildren)
                foreach (var descendiente in Visibles(hijo))
                    yield return descendiente;
        }

        static Cell[] Celdas(ListView lista) =>
            ((ITemplatedItemsView<Cell>)lista).TemplatedItems.Cast<Cell>().ToArray();

        string Nombre(Element elemento) => PaginaActual.GetType()
            .GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
            .FirstOrDefault(campo => campo.GetValue(PaginaActual) == elemento)?.Name;

        void Escribir(Element pagina, StringBuilder texto)
        {
            foreach (var elemento in Visibles(pagina))
            {
                var nombre = Nombre(elemento);
                var prefijo = nombre == null ? "" : " " + nombre;
                switch (elemento)
                {
                    case Entry entry:
                        texto.AppendLine($"entry{prefijo}: {entry.Text}");
                        break;
                    case Button boton:
                        texto.AppendLine($"button{prefijo}: {boton.Text}");
                        break;
                    case Label label when !string.IsNullOrEmpty(label.Text):
                        texto.AppendLine($"label{prefijo}: {label.Text}");
                        break;
                    case ListView lista:
                        var celdas = Celdas(lista);
                        texto.AppendLine($"list{prefijo}: {celdas.Length} rows");
                        for (var i = 0; i < celdas.Length; i++)
                            texto.AppendLine($"row {i + 1}: " + string.Join(" | ",
                                ((IElementController)((ViewCell)celdas[i]).View).Descendants().OfType<Label>().Select(l => l.Text)));
                        break;
                }
            }
        }
    }
}
