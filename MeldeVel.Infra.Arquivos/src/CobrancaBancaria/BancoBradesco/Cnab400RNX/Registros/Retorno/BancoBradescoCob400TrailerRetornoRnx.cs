/*
 * Describes the closing line (record type "9") of the 400-character return file. It holds counts
 * and totals per occurrence group, mostly 5-character quantities and 12-character values between
 * positions 58 and 188, plus an apportionment total and count near the end. Apart from the
 * operation and the service type, which are read as integers, every value stays a string. Any sum
 * or comparison against the detail lines therefore needs the caller to parse these values first.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400RNX.Registros.Retorno
{
    [FileHelpers.FixedLengthRecord()]
    public class BancoBradescoCob400TrailerRetornoRnx
    {
        /// <summary>
        /// Only used when writing an instance built in code; reading replaces it with the file's
        /// first character.
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]/*001-001*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        /// <summary>
        /// This field and the next are parsed as integers one and two digits wide. On writing they
        /// are zero-padded, so a service type of 1 becomes "01".
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]/*002-002*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public int Operacao;

        [FileHelpers.FieldFixedLength(2)]/*003-004*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public int TipoDeServico;

        [FileHelpers.FieldFixedLength(3)]/*005-007*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string Banco;

        [FileHelpers.FieldFixedLength(10)]/*008-017*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// The 8-character count and 14-character total here are wider than the quantity and value
        /// fields that follow; both are kept as unparsed text.
        /// </summary>
        [FileHelpers.FieldFixedLength(8)]/*018-025*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string TitulosCobrancaSimples;

        [FileHelpers.FieldFixedLength(14)]/*026-039*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string TotalCobrancaSimples;

        [FileHelpers.FieldFixedLength(8)]/*040-047*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string AvisoBancario1;

        [FileHelpers.FieldFixedLength(10)]/*048-057*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Brancos2;

        [FileHelpers.FieldFixedLength(5)]/*058-062*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string QuantidadeEntrada;

        [FileHelpers.FieldFixedLength(12)]/*063-074*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string ValorTituloEntrada;

        [FileHelpers.FieldFixedLength(12)]/*075-086*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string ValorRegistroLiquidacao;

        [FileHelpers.FieldFixedLength(5)]/*087-091*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string QuantidadeLiquidacao;

        [FileHelpers.FieldFixedLength(12)]/*092-103*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string ValorRegistroOcorrencia;

        [FileHelpers.FieldFixedLength(5)]/*104-108*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string QuantidadeBaixas;

        [FileHelpers.FieldFixedLength(12)]/*109-120*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string ValorRegistroBaixa;

        [FileHelpers.FieldFixedLength(5)]/*121-125*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string QuantidadeTituloCancelado;

        [FileHelpers.FieldFixedLength(12)]/*126-137*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string ValorTitulosCancelados;

        [FileHelpers.FieldFixedLength(5)]/*138-142*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string QuantidadeTituloAlterado;

        [FileHelpers.FieldFixedLength(12)]/*143-154*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string ValorTitulosAlterado;

        [FileHelpers.FieldFixedLength(5)]/*155-159*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string QuantidadeTituloAbatimento;

        [FileHelpers.FieldFixedLength(12)]/*160-171*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string ValorTitulosAbatimento;

        [FileHelpers.FieldFixedLength(5)]/*172-176*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string QuantidadeTituloProtesto;

        [FileHelpers.FieldFixedLength(12)]/*177-188*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, '0')]
        public string ValorTitulosProtesto;

        /// <summary>
        /// 174 characters of filler (189 + 174 - 1 = 362). The apportionment fields after it land
        /// on 363 only while this width is kept.
        /// </summary>
        [FileHelpers.FieldFixedLength(174)]/*189-362*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// The 15-character value and the 8-character count fill positions 363 to 385. Nine filler
        /// characters then lead up to the sequence number.
        /// </summary>
        [FileHelpers.FieldFixedLength(15)]/*363-377*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string ValorTitulosRateio;

        [FileHelpers.FieldFixedLength(8)]/*378-385*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string QuantidadeTituloRateio;

        /// <summary>
        /// Right alignment with a space pad means a shorter value is written with leading spaces.
        /// </summary>
        [FileHelpers.FieldFixedLength(9)]/*386-394*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, ' ')]
        public string Brancos5;

        /// <summary>
        /// Closes the line at 395–400, at the same place as the sequence field of the header and
        /// detail records.
        /// </summary>
        [FileHelpers.FieldFixedLength(6)]/*395-400*/
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
