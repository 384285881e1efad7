/*
 * Describes the 240-character batch header line as a FileHelpers fixed-length record, where field
 * order and widths fix each column. It repeats the company identity and account fields of the file
 * header, but its NumeroInscricao is 15 wide instead of 14. It also adds two 40-character message
 * fields and keeps its dates as plain digit strings rather than converted DateTime values.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240SOF.Cnab240.Registros
{
    /// <summary>
    /// Under ExactLength the widths, which add up to 240, must stay balanced. Widening one field,
    /// for instance NumeroInscricao, requires another field to shrink by the same amount.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoItauCob240HeaderLoteIxmevik
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "1";
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string TipoOperacao;
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, '0')]
        public string TipoServico;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Brancos1;
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, '0')]
        public string VersaoLote;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string DigitoAgencia;
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string DigitoConta;
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NumRemRet;
        /// <summary>
        /// Because this is a string, the caller must already have formatted the date as digits. An
        /// unset value is written as padding only, giving eight zeros.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataGravacao;
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;
        [FieldFixedLength(33), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
