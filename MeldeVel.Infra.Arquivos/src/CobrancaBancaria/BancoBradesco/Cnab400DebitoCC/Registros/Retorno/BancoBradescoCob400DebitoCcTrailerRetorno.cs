/*
 * Maps the trailer line of the Bradesco CNAB400 debit return file, record type '9', which carries
 * per-occurrence counts and amounts. Its fields are read in declaration order across exactly 400
 * characters. Only Operacao and TipoDeServico are parsed as integers. Every count and amount stays
 * a digit string, so any arithmetic on them needs an explicit parse first.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DebitoCC.Registros.Retorno
{


    [FixedLengthRecord()]
    public class BancoBradescoCob400DebitoCcTrailerRetorno
    {
        /// <summary>
        /// The initializer applies only when writing without assigning a value; reading overwrites
        /// it with the column's content.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int Operacao;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        /// <summary>
        /// Together these two fields take columns 18 to 25 and 26 to 39, after the 17 characters of
        /// type, operation, service, bank and blanks.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string TitulosCobrancaSimples;
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string TotalCobrancaSimples;
        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string AvisoBancario1;
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        /// <summary>
        /// In this block, counts are five characters and amounts are 12. They lie in exactly the
        /// declared sequence from column 58 to 188, so moving one field misplaces every field after
        /// it.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeEntrada;
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ValorTituloEntrada;
        [FieldFixedLength(12), FieldAlign(AlignMode.Left, '0')]
        public string ValorRegistroLiquidacao;
        [FieldFixedLength(5), FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeLiquidacao;
        [FieldFixedLength(12), FieldAlign(AlignMode.Left, '0')]
        public string ValorRegistroOcorrencia;
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeBaixas;
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistroBaixa;
        [FieldFixedLength(5), FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloCancelado;
        [FieldFixedLength(12), FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosCancelados;
        [FieldFixedLength(5), FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloAlterado;
        [FieldFixedLength(12), FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosAlterado;
        [FieldFixedLength(5), FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloAbatimento;
        [FieldFixedLength(12), FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosAbatimento;
        [FieldFixedLength(5), FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloProtesto;
        [FieldFixedLength(12), FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosProtesto;
        /// <summary>
        /// This 174-character filler takes columns 189 to 362 and puts the apportionment amount at
        /// 363 to 377 and its count at 378 to 385.
        /// </summary>
        [FieldFixedLength(174), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string ValorTitulosRateio;
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloRateio;
        [FieldFixedLength(9), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos5;
        /// <summary>
        /// The final six characters, columns 395 to 400, after nine blanks at 386 to 394.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
