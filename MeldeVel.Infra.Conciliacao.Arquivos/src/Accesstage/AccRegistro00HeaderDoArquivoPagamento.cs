using System;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Accesstage
{
    /// <summary>
    /// Variable length is allowed so a line cut short still parses; the last field is optional for
    /// the same reason. Field widths add up to 349 characters, and their order is the file order,
    /// so fields must not be reordered.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class AccRegistro00HeaderDoArquivoPagamento
    {
        /// <summary>
        /// Tipo de Registro - Fixo: 00
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        /// <summary>
        /// Numero seqüencial/ordem do registro - Fixo: 0000000
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;

        /// <summary>
        /// CGC da empresa(CNPJ) - Fixo: 99999999999999
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CnpjDaEmpresa;

        /// <summary>
        /// Data de geração do arquivo
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDoArquivo;

        /// <summary>
        /// Hora de geração do arquivo
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraDoArquivo;

        /// <summary>
        /// Descrição do tipo de arquivo (Ex: Pagamento de Franquias-Real)
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoDoTipoDoArquivo;

        /// <summary>
        /// Versao do Layout do Accesstage
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string VersaoDoLayout;

        /// <summary>
        /// Uso do Accestage
        /// </summary>
        [FieldFixedLength(285)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string UsoAccesstage;
    }
}
