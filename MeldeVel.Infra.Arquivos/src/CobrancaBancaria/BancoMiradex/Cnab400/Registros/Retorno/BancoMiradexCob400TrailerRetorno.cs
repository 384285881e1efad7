/*
 * Maps the closing line of a CNAB 400 return file, record type 9, which holds totals as counts and
 * amounts for each kind of occurrence. After them come a rateio amount and count, a filler and the
 * line sequence number. FileHelpers fills the fields left to right in declaration order. Every
 * field is a string, so the totals reach callers as raw digits with no numeric conversion.
 */
#region Using

using FileHelpers;

#endregion

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMiradex.Cnab400.Registros.Retorno
{
    /// <summary>
    /// The field widths add up to 383 columns, which is the line length the default exact-length
    /// mode demands of each line read.
    /// </summary>
    [FixedLengthRecord]
    public class BancoMiradexCob400TrailerRetorno
    {
        /// <summary>
        /// Type, operation, service and bank open the line, at columns 1, 2, 3-4 and 5-7.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        /// <summary>
        /// The defaults on the opening fields apply only to records built in code; a parsed line
        /// overwrites them.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Operacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico = "01";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco = "237";

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// No converter is attached to any count or total, so reading them as numbers is left to
        /// the caller.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TitulosCobrancaSimples;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalCobrancaSimples;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AvisoBancario1;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeEntrada;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTituloEntrada;

        /// <summary>
        /// Left alignment with '0' appends zeros after a short written value, so '123' in 5 columns
        /// becomes '12300', while the Right fields prepend them as '00123'.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ValorRegistroLiquidacao;

        /// <summary>
        /// As with rateio further on, the amount comes before its count here, while the other pairs
        /// put the count first.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeLiquidacao;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ValorRegistroOcorrencia;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeBaixas;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorRegistroBaixa;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloCancelado;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosCancelados;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloAlterado;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosAlterado;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloAbatimento;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosAbatimento;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeTituloProtesto;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ValorTitulosProtesto;

        /// <summary>
        /// A 174-column filler between the occurrence totals and the rateio totals.
        /// </summary>
        [FieldFixedLength(174)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// The rateio amount is 15 columns wide and its count 8, both wider than the occurrence
        /// pairs above.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorTitulosRateio;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeTituloRateio;

        /// <summary>
        /// Right alignment with spaces pushes a short written value to the end of its 9 columns.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos5;

        /// <summary>
        /// The line sequence number is kept as raw text, so leading zeros such as those in 000123
        /// survive.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
