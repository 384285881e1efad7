/*
 * Maps a partner address row of the CRD1 table with LinqToDB. Properties marked NotColumn, such as
 * the related fiscal data, municipality and boleto payer details, are carried in memory only and
 * are not read or written by the mapping.
 */
using MeldeVel.Dominio.Localizacoes;
using MeldeVel.Dominio.TiposDeEndereco;
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.Parceiros
{
    [Table("CRD1")]
    public class EnderecoDoParceiro
    {
        /// <summary>
        /// Only CardCode is flagged as primary key; CodigoDoEndereco is not part of the key here,
        /// unlike in DadosFiscaisDoParceiro.
        /// </summary>
        [Column("CardCode", IsPrimaryKey = true)]
        public string CodigoDoParceiro { get; set; }

        [Column("Address")]
        public string CodigoDoEndereco { get; set; }

        /// <summary>
        /// The address-type code comes from AdresType here, while the AddrType column below feeds
        /// TipoDeLogradouro; in DadosFiscaisDoParceiro, AddrType is the address-type code.
        /// </summary>
        [Column("AdresType")]
        public string CodigoDoTipoDeEndereco { get; set; }

        [NotColumn]
        public TipoDeEnderecoEnum TipoDeEnderecoEnum
        {
            get => TipoEnderecoExtension.ParaTipoEnderecoEnum(CodigoDoTipoDeEndereco);
            set => CodigoDoTipoDeEndereco = TipoEnderecoExtension.ParaTipoEnderecoString(value);
        }

        [Column("AddrType")]
        public string TipoDeLogradouro { get; set; }

        [Column("Street")]
        public string Logradouro { get; set; }

        [Column("Building")]
        public string Complemento { get; set; }

        [Column("StreetNo")]
        public string Numero { get; set; }

        [Column("Block")]
        public string Bairro { get; set; }

        [Column("City")]
        public string Cidade { get; set; }

        [Column("County")]
        public string CodigoDoMunicipio { get; set; }

        [Column("ZipCode")]
        public string Cep { get; set; }

        [Column("Country")]
        public string Pais { get; set; }

        [Column("State")]
        public string Estado { get; set; }

        [NotColumn]
        public DadosFiscaisDoParceiro DadosFiscais { get; set; }

        [NotColumn]
        public Municipio Municipio { get; set; }

        [NotColumn]
        public bool PagadorBoleto { get; set; }

        [NotColumn]
        public string CnpjCpfPagadorBoleto { get; set; }

        [NotColumn]
        public string RazaoSocialPagadorBoleto { get; set; }

    }
}
