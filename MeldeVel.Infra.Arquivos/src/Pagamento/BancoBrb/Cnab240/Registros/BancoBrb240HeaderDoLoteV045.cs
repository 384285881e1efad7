/*
 * Maps the batch header line that opens each batch of the return file. The reader picks this type
 * when characters 8 and 9 are "1C" and characters 14 to 16 are "045". Under the widths below,
 * those positions are TipoDeRegistro, TipoDeOperacao and LayoutDoLote. The reader later matches
 * CodigoDoLote against each segment A to take FormaDePagamento for its payments. The widths sum to
 * 240 under ExactLength, so every field must keep its position.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBrb.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBrb240HeaderDoLoteV045
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "070";
        /// <summary>
        /// Parsed as an integer so it compares by value with segment A's CodigoDoLote; the reader
        /// uses the first header whose number matches.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "1";
        /// <summary>
        /// Must read as "C" for the selector to accept the line, since it checks this character
        /// together with TipoDeRegistro.
        /// </summary>
        [FieldFixedLength(1)]
        public string TipoDeOperacao = "C";
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;
        /// <summary>
        /// Two digits that the reader casts straight to EnumFormaDePagamento for every payment of
        /// this batch, with no range check.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int FormaDePagamento;
        /// <summary>
        /// The selector only accepts this batch header when these three characters are "045".
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoLote = "045";
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public int TipoDaInscricaoDaEmpresa;
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoConvenio;
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoDaAgencia;
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDaConta;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoAgenciaEConta;
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Informacao1;
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDaEmpresa;
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Numero;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Estado;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IndicativoDeFormaDePagamento; 
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;

    }
}
