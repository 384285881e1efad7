/*
 * Maps withholding-tax, withholding-type and sales-tax rows onto plain classes through LinqToDB
 * attributes, and converts document categories between a one-letter code and
 * CategoriaDocumentoEnum. SboImpostoRetidoNaFonte keeps the stored letter in Categoria. Its
 * unmapped CategoriaEnum property reads and writes that letter through the two
 * CategoriaDeDocumento extensions, so changing either property changes what the other returns.
 */
using LinqToDB.Mapping;
using System;

namespace MeldeVel.Dominio.Sbo.Impostos
{
    /// <summary>
    /// Closes the generic enumerator base over CategoriaDocumentoEnum and adds no members of its
    /// own.
    /// </summary>
    public class CategoriaDocumento : Comum.Enumeradores.BaseParaEnumerador<CategoriaDocumentoEnum>{}

    public static class CategoriaDeDocumento
    {
        public const string Pagamento = "P";
        public const string NotaFiscal = "I";

        /// <summary>
        /// Any value other than NotaFiscal, including an undefined enum value, yields "P". So this
        /// direction always returns a code, while ParaCategoriaEnum can throw.
        /// </summary>
        public static string ParaCategoriaString(this CategoriaDocumentoEnum categoria)
        {
            return categoria == CategoriaDocumentoEnum.NotaFiscal
                ? NotaFiscal
                : Pagamento;
        }

        public static CategoriaDocumentoEnum ParaCategoriaEnum(this string categoria)
        {
            switch (categoria)
            {
                case Pagamento:
                    return CategoriaDocumentoEnum.Pagamento;
                case NotaFiscal:
                    return CategoriaDocumentoEnum.NotaFiscal;
                // Null, lowercase "p" and every other letter end up here, because only the exact
                // constants "P" and "I" have cases.
                default:
                    throw new NotSupportedException();
            }
        }
    }

    public class SboImpostoRetidoNaFonte
    {
        [Column("AbsEntry")]
        public int DocumentoId { get; set; }

        [Column("WTCode")]
        public string CodigoImposto { get; set; }

        [Column("Rate")]
        public decimal Aliquota { get; set; }

        [Column("TaxbleAmnt")]
        public decimal ValorSujeitoImposto { get; set; }

        [Column("WTAmnt")]
        public decimal ValorIrf { get; set; }

        [Column("Category")]
        public string Categoria { get; set; }

        [NotColumn]
        public CategoriaDocumentoEnum CategoriaEnum
        {
            // Throws NotSupportedException whenever Categoria holds anything but "P" or "I",
            // including the null of a freshly built instance.
            get => CategoriaDeDocumento.ParaCategoriaEnum(Categoria);
            set => Categoria = CategoriaDeDocumento.ParaCategoriaString(value);
        }

        [Column("LineNum")]
        public int LinhaId { get; set; }

        [Column("Doc1LineNo")]
        public int DocumentoLinha { get; set; }
    }

    [Table("OWHT")]
    public class SboImpostoRetidoNaFonteLinha
    {
        [Column("WTCode")]
        public string CodigoIrf { get; set; }

        [Column("WTTypeId")]
        public string TipoCodigo { get; set; }
    }

    [Table("OWTT")]
    public class SboImpostoRetidoNaFonteLinhaTipo
    {
        [Column("WTTypeId")]
        public string TipoCodigo { get; set; }
        
        [Column("WTThresh")]
        public decimal ValorMinimo { get; set; }
    }

    [Table("OSTC")]
    public class SboImpostoVenda
    {
        [Column("Code")]
        public string Codigo { get; set; }

        [Column("Name")]
        public string Nome { get; set; }

        [Column("Rate")]
        public decimal Taxa { get; set; }
    }
}
