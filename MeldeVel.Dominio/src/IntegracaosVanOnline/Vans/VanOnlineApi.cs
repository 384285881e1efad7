/*
 * Maps one VAN API configuration row for LinqToDB, with an identity key, credentials, URLs, the
 * current token and its expiry, and audit fields.
 */
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.IntegracaosVanOnline.Vans
{
    [Table("IV_IB_VanOnlineApi")]
    public class VanOnlineApi
    {
        [Column("Id",IsPrimaryKey=true, IsIdentity = true)]
        public int Id { get; set; }

        [Column]
        public string VersaoApi { get; set; }
        [Column]
        public string DescricaoApi { get; set; }
        [Column]
        public bool Inativo { get; set; }
        [Column]
        public int TipoAmbienteApi { get; set; }
        /// <summary>
        /// Not stored: reads and writes the TipoAmbienteApi column by casting between the enum and
        /// its int value.
        /// </summary>
        [NotColumn]
        public MeldeVel.Infra.Arquivos.ProcessamentoOnline.EnumTipoAmbienteProcessoApi TipoAmbienteApiEnum
        {
            get => (MeldeVel.Infra.Arquivos.ProcessamentoOnline.EnumTipoAmbienteProcessoApi)TipoAmbienteApi;
            set => TipoAmbienteApi = (int)value;
        }
        [Column]
        public string ChaveAutenticacao1Api { get; set; }
        [Column]
        public string ChaveAutenticacao2Api { get; set; }
        [Column]
        public string ChaveAutenticacao3Api { get; set; }
        [Column]
        public string UrlTokenApi { get; set; }
        [Column]
        public string UrlProcessoApi { get; set; }
        [Column]
        public string TokenApi { get; set; }
        [Column]
        public System.DateTime ValidadeTokenApi { get; set; }
        [Column]
        public int CertificadoApi { get; set; }
        /// <summary>
        /// Not stored; the service fills it from VersaoApi, and validation and the connection test
        /// read it.
        /// </summary>
        [NotColumn]
        public Infra.Arquivos.VansOnlinePorApi.IIntegracaoVanOnlineApi IntegracaoVanOnlineApi { get; set; }


        [Column]
        public string Usuario { get; set; }
        [Column]
        public System.DateTime DataAlteracao { get; set; }
    }
}
