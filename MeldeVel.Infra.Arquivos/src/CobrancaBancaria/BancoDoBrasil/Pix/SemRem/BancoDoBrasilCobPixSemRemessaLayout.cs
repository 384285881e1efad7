/*
 * Describes the Banco do Brasil Pix API layout that needs no remittance file. It carries layout
 * code "001_PIX_API", bank "001" and country "BR", plus a single "PIX" carteira of type "P". It
 * offers one slip format and PIX-only maps for species, remittance actions and occurrences. Its
 * license properties come from BancoDoBrasilCobPixSemRemessaPropriedadeDaLicenca, so its modality
 * is Pix.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Pix.SemRem
{
    public class BancoDoBrasilCobPixSemRemessaLayout : ILayoutDeCobranca, ILayoutBancario
    {
        public BancoDoBrasilCobPixSemRemessaLayout()
        {
            PropriedadeDaLicenca = new BancoDoBrasilCobPixSemRemessaPropriedadeDaLicenca();

            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                    Codigo = "PIX",
                    Nome = "Banco do Brasil PIX API - Sem Remessa de Arquivo",
                    Tipo = "P"
                }
            };

            FormatosDeBoleto = new List<string> { "001_PIX_QrCode" };
        }

        public string CodigoDoLayout => "001_PIX_API";

        public string DescricaoDoLayout => "Banco do Brasil PIX API - Sem Remessa de Arquivo";

        /// <summary>
        /// These expression-bodied list properties build a new list on every read, so changes a
        /// caller makes to a returned list are not kept.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "001" };

        public List<string> Paises => new List<string> { "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return new Dictionary<string, string> { { "PIX", "PIX" } };
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return new List<OcorrenciaBancaria>
            {
                new OcorrenciaBancaria
                {
                    Codigo = "00",
                    Descricao = "PIX",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                }
            };
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return new Dictionary<string, string> { { "PIX", "PIX API Registro" } };
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return new Dictionary<string, string> { { "PIX", "PIX" } };
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Forwarded from the license properties, so it reads Pix.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
