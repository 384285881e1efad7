/*
 * Maps the tax-identification data of a partner address to the CRD7 table through LinqToDB
 * attributes, keyed by partner code plus address code. The address type is stored as a string
 * column and is also exposed as an enum through TipoEnderecoExtension, so the two views stay in
 * step.
 */
using MeldeVel.Dominio.TiposDeEndereco;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.Parceiros
{
    [Table("CRD7")]
    public class DadosFiscaisDoParceiro
    {
        [Column("CardCode", IsPrimaryKey = true)]
        public string CodigoDoParceiro { get; set; }

        [Column("Address", IsPrimaryKey = true)]
        public string CodigoDoEndereco { get; set; }

        [Column("AddrType")]
        public string CodigoDoTipoDeEndereco { get; set; }

        [NotColumn]
        public TipoDeEnderecoEnum TipoDeEnderecoEnum
        {
            get => TipoEnderecoExtension.ParaTipoEnderecoEnum(CodigoDoTipoDeEndereco);
            set => CodigoDoTipoDeEndereco = TipoEnderecoExtension.ParaTipoEnderecoString(value);
        }

        [Column("TaxId0")]
        public string Cnpj { get; set; }
        [Column("TaxId1")]
        public string InscricaoEstadual { get; set; }
        [Column("TaxId3")]
        public string InscricaoMunicipal { get; set; }
        [Column("TaxId4")]
        public string Cpf { get; set; }
        [Column("TaxId5")]
        public string IdEstrangeiro { get; set; }
        /// <summary>
        /// True when IdEstrangeiro holds anything besides whitespace; null, empty or blank give
        /// false.
        /// </summary>
        [NotColumn]
        public bool EhEstrangeiro => !string.IsNullOrEmpty(IdEstrangeiro?.Trim());
    }
}
