namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil
{
    /// <summary>
    /// Código para identificar o tipo de documento do título a ser cadastrado no Banco do Brasil. Conteúdo: 
    /// </summary>
    public class TipoDocumentoBancoDoBrasil
    {
        /// <summary>
        /// Tradicional
        /// </summary>
        public const string Tradicional = "1";
        /// <summary>
        /// Escritural
        /// <para>Essa opção não esta mais disponível desde 14 de Junho de 2003, conforme FEBRAN(Federação Brasileira de Bancos)</para>
        /// </summary>
        public const string Escritural = "2";
    }
}
