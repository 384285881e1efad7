namespace MeldeVel.Dominio.Comum.ListaDeSelecao
{
    /// <summary>
    /// One column of a selection list: the property name it shows, its caption, type, width and
    /// visibility.
    /// </summary>
    public class CampoColuna
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public TipoDaColuna Type { get; set; }
        public int Size { get; set; }
        public bool IsVisible { get; set; } = true;
    }
}
