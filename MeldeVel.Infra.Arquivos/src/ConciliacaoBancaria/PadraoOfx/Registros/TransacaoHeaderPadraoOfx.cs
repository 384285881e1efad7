using System.Xml.Serialization;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.PadraoOfx.Registros
{  
    /// <summary>
    /// Cabeçalho do XML
    /// </summary>
    [XmlRoot("BANKACCTFROM", Namespace = "", IsNullable = true)]
    public class TransacaoHeaderPadraoOfx
    {
        /// <summary>
        /// Banco
        /// </summary>
        [XmlElement(ElementName="BANKID")]
        public string CodigoBanco;

        /// <summary>
        /// Agencia
        /// </summary>
        [XmlElement(ElementName="BRANCHID")]
        public string Agencia;

        /// <summary>
        /// Conta
        /// </summary>
        [XmlElement(ElementName="ACCTID")]
        public string Conta;
        
    }
}
