/*
 * Maps record type F, the return line of the Sicredi CNAB 150 layout, which FileHelpers reads by
 * column position; it carries the customer identifiers, due date, debited value and a return code.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab150.Registro
{
    /// <summary>
    /// Return record F, exactly 150 characters: 1+25+4+14+8+15+2+70+10+1.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoSicrediCob150SegmentoF
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "F";

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdClienteNaEmpresa;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdDoClienteNoBanco;
        
        /// <summary>
        /// Held as raw text rather than a DateTime, so no date format is checked and the eight
        /// characters stay exactly as read.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// Uses the same converter and zero-padded 15-character width as ValorDebito in record E.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorOriginalDebitado;

        /// <summary>
        /// Two characters wide, the same width as the codes listed by
        /// TabelasDoBancoSicrediCob150.OcorrenciaBancarias.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeRetorno;

        [FieldFixedLength(70)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaEmpresa;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoMovimento;
    }
}
