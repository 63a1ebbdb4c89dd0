namespace AppInventario.Models
{
    // One row of the bin list: Name is the product, Age its stock and Location the bin.
    public class ElementoListP
    {
        public ElementoListP(string name, string age, string location)
        {
            Name = name;
            Age = age;
            Location = location;
        }

        public string Name { get; set; }
        public string Age { get; set; }
        public string Location { get; set; }
    }
}
