namespace MeldeVel.Dominio.Sbo.ItensDeFormulario
{
    public class SboItensDeFormulario
    {
        /// <summary>
        /// - TypeNum = Código de tipos de formulário
        /// - FormCol = item de formulário padrão (or) a célula de um formulário
        /// </summary>
        public int Codigo { get; set; }
        /// <summary>
        /// FormColName
        /// </summary>
        public string Descricao { get; set; }

        /// <summary>
        /// FormCol -> ItmMngSrc Item
        /// </summary>
        public char ItemDaLinhaDoAtivo { get; set; }
    }
}
