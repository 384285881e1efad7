namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400CAN.Regsitros.Retorno
{
    using FileHelpers;

    using MeldeVel.Infra.Arquivos.Conversores;

    /// <summary>
    /// Layout of one detail line in an incoming return file, with the record type "1". The widths
    /// are 1+2+14+3+42+8+12+22+1+2+1+2+6+10+20+6+13+3+5+2+78+13+13+13+3+6+17+10+66+6 = 400. Every
    /// column must be accounted for, or the fields after a gap read the wrong positions. The
    /// occurrence, due and payment dates are kept as raw six-character strings, not converted, so a
    /// blank or zeroed date does not stop the line from parsing. Callers must interpret those dates
    /// themselves. The title value and the paid value take 13 columns each through
    /// TwoDecimalsConverter. The zero and blank fillers are read only so the columns stay aligned.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400Detalhe1RetornoPriveVik
    {
        /// <summary>
        /// TIPO DE REGISTRO
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// TIPO DE INSCRIÇÃO
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricao;

        /// <summary>
        /// NÚMERO DE INSCRIÇÃO-CNPJ/CPF
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroInscricao;

        /// <summary>
        /// ZEROS
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Zeros1;

        /// <summary>
        /// BRANCOS
        /// </summary>
        [FieldFixedLength(42)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// ZEROS
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Zeros2;

        /// <summary>
        /// NOSSO NÚMERO
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>
        /// ZEROS
        /// </summary>
        [FieldFixedLength(22)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Zeros3;

        /// <summary>
        /// BRANCOS
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// ZEROS
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Zeros4;

        /// <summary>
        /// BRANCOS
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// CÓDIGO(S) DE OCORRÊNCIA(S) DO PAGADOR
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>
        /// DATA DE OCORRÊNCIA NO BANCO
        /// </summary>
        [FieldFixedLength(6)]
        public string DataOcorrencia;

        /// <summary>
        /// NÚMERO DO DOCUMENTO
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        /// <summary>
        /// BRANCOS
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos4;

        /// <summary>
        /// VENCIMENTO DO TÍTULO
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// VALOR DO TÍTULO
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        /// <summary>
        /// BANCO COBRADOR
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        /// AGÊNCIA COBRADORA
        /// </summary>        
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        /// <summary>
        /// ESPÉCIE DO TÍTULO
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Especie;

        /// <summary>
        /// ZEROS
        /// </summary>
        [FieldFixedLength(78)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros5;

        /// <summary>
        /// VALOR PAGO NO ATO
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPago;

        /// <summary>
        /// BRANCOS
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        /// <summary>
        /// ZEROS
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros6;

        /// <summary>
        /// BRANCOS
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        /// <summary>
        /// DATA DO PAGAMENTO
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataPagamento;

        /// <summary>
        /// BRANCOS
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;

        /// <summary>
        /// BRANCOS
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos9;

        /// <summary>
        /// BRANCOS
        /// </summary>
        [FieldFixedLength(66)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos10;

        /// <summary>
        /// NÚMERO SEQÜENCIAL DO REGISTRO
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
