/*
 * Maps segment H of a 240-character detail record for FileHelpers. After the same 17-column
 * prefix, with H in column 14, it carries the guarantor, the second and third discounts, the fine,
 * the rebate and two 40-character instruction lines.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSicredi.Registros
{
    /// <summary>
    /// Widths: 17 + 56 for the guarantor + 48 for two discounts + 24 for the fine + 15 for the
    /// rebate + 80 for instructions = 240.
    /// </summary>
    [FixedLengthRecord]
    public class DdaSicrediDetalheLoteSegmentoH
    {
        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoDoBanco;

        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoDoLote;

        [FieldFixedLength(01)]
        [CampoObrigatorio]
        public String TipoDeRegistro = "3";

        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroDoRegistroNoLote;

        [FieldFixedLength(01)]
        public String CodigoDoSegmento = "H";

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String Brancos1;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoDeMovimento;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public Int32 TipoInscricaoSacadorAvalista;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroInscricaoSacadorAvalista;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String NomeSacadorAvalista;

        /// <summary>
        /// Nullable, like Codigo1Desconto in segment G, so each discount code can hold no value.
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public Int32? Codigo2Desconto;

        /// <summary>
        /// Discount and fine dates are plain 8-character strings; no date conversion is applied.
        /// </summary>
        [FieldFixedLength(08)]
        public String Data2Desconto;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal Valor2Desconto;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public Int32? Codigo3Desconto;

        [FieldFixedLength(08)]
        public String Data3Desconto;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal Valor3Desconto;

        /// <summary>
        /// Held as a one-character string, whereas the discount codes are nullable Int32.
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoMulta;

        [FieldFixedLength(08)]
        public String DataMulta;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorMulta;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorAbatimento;

        /// <summary>
        /// Columns 161 to 200, and Instrucao2 fills 201 to 240.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String Instrucao1;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String Instrucao2;
    }
}
