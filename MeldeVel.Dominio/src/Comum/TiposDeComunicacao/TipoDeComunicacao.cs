namespace MeldeVel.Dominio.Comum.TiposDeComunicacao
{
    /// <summary>
    /// A communication type (file, web service, ...) as listed in its table: code and description.
    /// </summary>
    public class TipoDeComunicacao
    {
        public int Codigo { get; set; }

        public string Descricao { get; set; }
    }
}
