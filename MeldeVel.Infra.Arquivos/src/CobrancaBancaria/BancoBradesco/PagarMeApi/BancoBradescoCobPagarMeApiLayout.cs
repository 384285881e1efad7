/*
 * Describes a Bradesco collection layout registered through the PagarMe API, where no remittance
 * file is produced. It reuses the CNAB 400 tables only for document species and their acronyms.
 * Occurrences and remittance actions are built inline as single fixed entries instead of coming
 * from those tables. It offers one carteira and three boleto formats, none of them PIX. TipoLayout
 * still reports LayoutCobrancaRemessa, so it is listed among remittance layouts even though file
 * generation for it throws.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.PagarMeApi
{
    public class BancoBradescoCobPagarMeApiLayout : ILayoutDeCobranca
    {
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;

        public BancoBradescoCobPagarMeApiLayout()
        {
            PropriedadeDaLicenca = new BancoBradescoCobpPagarMeApiPropriedadeDaLicenca();
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();
            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                    // Same code "26" as one CNAB 400 carteira, but named as the PagarMe registered
                    // collection.
                    Codigo = "26",
                    Nome = "Cobrança Registrada - PagarMe",
                    Tipo = "1"
                }
            };

            FormatosDeBoleto = new List<string>
            {
                "237_Boleto",
                "237_BoletoComprovanteEntrega",
                "237_BoletoLogoBancoRecibo"
            };
        }

        public string CodigoDoLayout => "237_PGME_API";

        public string DescricaoDoLayout => "Banco Bradesco PagarMe API - Sem Remessa de Arquivo";

        public List<string> CodigosDeBanco => new List<string> { "237" };

        public List<string> Paises => new List<string> { "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoBradesco.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            // The single occurrence "00" uses StatusDeBoletoEnum.NaoAlterar, so applying it leaves
            // a boleto's status unchanged; a new list is built on each call.
            return new List<OcorrenciaBancaria>
            {
                new OcorrenciaBancaria
                {
                    Codigo = "00",
                    Descricao = "API",
                    StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                }
            };
        }

        public List<string> FormatosDeBoleto { get; }

        /// <summary>
        /// The only action is "01", registration through the API; it is rebuilt on each call.
        /// </summary>
        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return new Dictionary<string, string>
            {
                ["01"] = "Remessa API Registro"
            };
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoBradesco.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
