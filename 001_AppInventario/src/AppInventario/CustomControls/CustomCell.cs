/*
 * A list cell built in code: three labels laid out left to right, each bound to one of the cell's
 * bindable properties, so whatever sets or binds Name, Age or Location shows in the row at once.
 */
using Xamarin.Forms;

namespace AppInventario.CustomControls
{
    // A list row that shows the product, its stock and its bin.
    public class CustomCell : ViewCell
    {
        /// <summary>
        /// Each property defaults to an empty string, so a row whose values are never set shows
        /// blank labels rather than null text.
        /// </summary>
        public static readonly BindableProperty NameProperty =
            BindableProperty.Create(nameof(Name), typeof(string), typeof(CustomCell), "");

        public static readonly BindableProperty AgeProperty =
            BindableProperty.Create(nameof(Age), typeof(string), typeof(CustomCell), "");

        public static readonly BindableProperty LocationProperty =
            BindableProperty.Create(nameof(Location), typeof(string), typeof(CustomCell), "");

        public string Name
        {
            get { return (string)GetValue(NameProperty); }
            set { SetValue(NameProperty, value); }
        }

        public string Age
        {
            get { return (string)GetValue(AgeProperty); }
            set { SetValue(AgeProperty, value); }
        }

        public string Location
        {
            get { return (string)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        public CustomCell()
        {
            var nameLabel = new Label { FontAttributes = FontAttributes.Bold };
            var ageLabel = new Label();
            var locationLabel = new Label();

            // The bindings take the cell itself as source, not its BindingContext, so a row's data
            // reaches the labels only through these three properties, which an ItemTemplate has to
            // set or bind.
            nameLabel.SetBinding(Label.TextProperty, new Binding(nameof(Name), source: this));
            ageLabel.SetBinding(Label.TextProperty, new Binding(nameof(Age), source: this));
            locationLabel.SetBinding(Label.TextProperty, new Binding(nameof(Location), source: this));

            View = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { nameLabel, ageLabel, locationLabel }
            };
        }
    }
}
