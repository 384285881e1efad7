/*
 * Maps the 400-character trailer line (record type 9) of a Bradesco CNAB400 return file for
 * FileHelpers; the widths sum to exactly 400. Every count and total is kept as text, so reading
 * this record never interprets the amounts. Only Operacao and TipoDeServico are parsed, as ints.
 */
using FileHelpers;
using static FileHelpers.AlignMode;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400FDC.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoBradescoCob400TrailerRetornoFdic
    {
        /// <summary>
        /// On read, column 1 replaces this initializer; it only matters when a new trailer is
        /// written.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(Right, '0')]
        public string TipoDeRegistro = "9";
        [FieldFixedLength(1)]
        [FieldAlign(Right, '0')]
        public int Operacao;
        [FieldFixedLength(2)]
        [FieldAlign(Right, '0')]
        public int TipoDeServico;
        [FieldFixedLength(3)]
        [FieldAlign(Right, '0')]
        public string Banco;
        [FieldFixedLength(10)]
        [FieldAlign(Left, ' ')]
        public string Brancos1;
        [FieldFixedLength(8)]
        [FieldAlign(Right, '0')]
        public string TitulosCobrancaSimples;
        /// <summary>
        /// TotalCobrancaSimples is 14 characters wide, at columns 26–39, unlike the 12-character
        /// value fields later in the record.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(Right, '0')]
        public string TotalCobrancaSimples;
        [FieldFixedLength(8)]
        [FieldAlign(Left, ' ')]
        public string AvisoBancario1;
        [FieldFixedLength(10)]
        [FieldAlign(Left, ' ')]
        public string Brancos2;
        [FieldFixedLength(5)]
        [FieldAlign(Right, '0')]
        public string QuantidadeEntrada;
        [FieldFixedLength(12)]
        [FieldAlign(Right, '0')]
        public string ValorTituloEntrada;
        /// <summary>
        /// From here several fields use Left alignment with '0' padding. When writing, a shorter
        /// value is followed by zeros rather than preceded by them; for example, "123" in a 5-wide
        /// slot becomes "12300".
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(Left, '0')]
        public string ValorRegistroLiquidacao;
        [FieldFixedLength(5)]
        [FieldAlign(Left, '0')]
        public string QuantidadeLiquidacao;
        [FieldFixedLength(12)]
        [FieldAlign(Left, '0')]
        public string ValorRegistroOcorrencia;
        [FieldFixedLength(5)]
        [FieldAlign(Right, '0')]
        public string QuantidadeBaixas;
        [FieldFixedLength(12)]
        [FieldAlign(Right, '0')]
        public string ValorRegistroBaixa;
        [FieldFixedLength(5)]
        [FieldAlign(Left, '0')]
        public string QuantidadeTituloCancelado;
        [FieldFixedLength(12)]
        [FieldAlign(Left, '0')]
        public string ValorTitulosCancelados;
        [FieldFixedLength(5)]
        [FieldAlign(Left, '0')]
        public string QuantidadeTituloAlterado;
        [FieldFixedLength(12)]
        [FieldAlign(Left, '0')]
        public string ValorTitulosAlterado;
        [FieldFixedLength(5)]
        [FieldAlign(Left, '0')]
        public string QuantidadeTituloAbatimento;
        [FieldFixedLength(12)]
        [FieldAlign(Left, '0')]
        public string ValorTitulosAbatimento;
        [FieldFixedLength(5)]
        [FieldAlign(Left, '0')]
        public string QuantidadeTituloProtesto;
        [FieldFixedLength(12)]
        [FieldAlign(Left, '0')]
        public string ValorTitulosProtesto;
        /// <summary>
        /// A 174-character filler at columns 189–362, after the paired quantity and value fields
        /// that start at column 58.
        /// </summary>
        [FieldFixedLength(174)]
        [FieldAlign(Left, ' ')]
        public string Brancos4;
        /// <summary>
        /// ValorTitulosRateio is 15 characters wide, at columns 363–377, and its 8-character
        /// quantity follows at 378–385.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(Right, '0')]
        public string ValorTitulosRateio;
        [FieldFixedLength(8)]
        [FieldAlign(Right, '0')]
        public string QuantidadeTituloRateio;
        [FieldFixedLength(9)]
        [FieldAlign(Right, ' ')]
        public string Brancos5;
        [FieldFixedLength(6)]
        [FieldAlign(Right, '0')]
        public string SequencialRegistro;

    }
}
