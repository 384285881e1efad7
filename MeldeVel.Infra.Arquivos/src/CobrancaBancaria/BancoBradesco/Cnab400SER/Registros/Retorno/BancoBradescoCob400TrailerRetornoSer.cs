/*
 * Maps the 400-character trailer line, record type 9, that closes the CNAB400 return file.
 * FileHelpers reads its fields in declaration order at fixed widths that total 400. The line
 * carries counts and totals for several kinds of events. Operacao and TipoDeServico are parsed as
 * int, and every count and amount stays as zero-padded text for callers to parse.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SER.Registros.Retorno
{
    [FixedLengthRecord()]
    public class BancoBradescoCob400TrailerRetornoSer
    {
        /// <summary>
        /// Defaults to "9", the trailer marker, for records built in code; reading replaces it with
        /// the file's value.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public int Operacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right,'0')]
        public int TipoDeServico;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Banco;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Brancos1;
        
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TitulosCobrancaSimples;
        
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TotalCobrancaSimples;
        
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right,'0')]
        public string AvisoBancario1;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Brancos2;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right,'0')]
        public string QuantidadeEntrada;
        
        /// <summary>
        /// Twelve zero-padded columns held as text with no converter attached, so whoever reads the
        /// string must apply any decimal scale.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right,'0')]
        public string ValorTituloEntrada;
        
        /// <summary>
        /// Here the value comes before its quantity, unlike the entry pair just above it; the
        /// rateio pair near the end is ordered the same way.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right,'0')]
        public string ValorRegistroLiquidacao;
        
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right,'0')]
        public string QuantidadeLiquidacao;
        
        /// <summary>
        /// Has no matching quantity column; the QuantidadeBaixas that follows pairs with
        /// ValorRegistroBaixa.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right,'0')]
        public string ValorRegistroOcorrencia;
        
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right,'0')]
        public string QuantidadeBaixas;
        
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right,'0')]
        public string ValorRegistroBaixa;
        
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right,'0')]
        public string QuantidadeTituloCancelado;
        
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right,'0')]
        public string ValorTitulosCancelados;
        
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right,'0')]
        public string QuantidadeTituloAlterado;
        
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right,'0')]
        public string ValorTitulosAlterado;
        
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right,'0')]
        public string QuantidadeTituloAbatimento;
        
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right,'0')]
        public string ValorTitulosAbatimento;
        
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right,'0')]
        public string QuantidadeTituloProtesto;
        
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right,'0')]
        public string ValorTitulosProtesto;

        /// <summary>
        /// Filler over columns 189 to 362, keeping the rateio fields and the sequence at the end of
        /// the line.
        /// </summary>
        [FieldFixedLength(174)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Brancos4;

        /// <summary>
        /// Fifteen columns instead of the twelve used by the other amounts, and its count below
        /// takes eight columns instead of five.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right,'0')]
        public string ValorTitulosRateio;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right,'0')]
        public string QuantidadeTituloRateio;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Brancos5;

        /// <summary>
        /// Columns 395 to 400 close the line, matching the header and detail records.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public string SequencialRegistro;

    }
}
