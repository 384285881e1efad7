using System.Xml.Serialization;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.PadraoOfx.Registros
{
    /// <summary>
    /// Registro das transações
    /// </summary>
    [XmlRootAttribute("STMTTRN", Namespace = "", IsNullable = true)]
    public class TransacaoPadraoOfx
    {
        /// <summary>
        /// Tipo do lançamento
        /// </summary>
        [XmlElement(ElementName = "TRNTYPE")]
        public string TipoDeLancamento;

        /// <summary>
        /// Data de postagem
        /// </summary>
        [XmlElement(ElementName = "DTPOSTED")]
        public string DataPostagem;

        /// <summary>
        /// Valor da transação
        /// </summary>
        [XmlElement(ElementName = "TRNAMT")]
        public string ValorTranscao;

        /// <summary>
        /// FITID
        /// </summary>
        [XmlElement(ElementName = "FITID")]
        public string Fitid;

        /// <summary>
        /// Check Number
        /// </summary>
        [XmlElement(ElementName = "CHECKNUM")]
        public string CheckNum;

        /// <summary>
        /// Ref Number
        /// </summary>
        [XmlElement(ElementName = "REFNUM")]
        public string RefNum;

        /// <summary>
        /// Observação
        /// </summary>
        [XmlElement(ElementName = "MEMO")]
        public string Oberservacao;
              
    }
}
