/*
 * Maps the type-4 detail line of a Bradesco CNAB400 return file. It carries carteira, agency,
 * account and nosso número alongside a PIX key and txid, with widths totalling 400 columns in
 * declaration order.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400TELVELOR.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoBradescoCob400Detalhe4RetornoTelvelorAsset
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "4";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Carteira;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoNossoNumero;       

        /// <summary>
        /// Columns 29 to 105, text padded with spaces on the right; Txid follows in columns 106 to
        /// 140.
        /// </summary>
        [FieldFixedLength(77)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChavePix;

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Txid;

        [FieldFixedLength(254)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
