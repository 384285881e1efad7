/*
 * Describes one CNAB400 collection layout, code "237_CNAB400_BSF", through ILayoutDeCobranca. The
 * constructor fixes its identity values, its three accepted carteiras and its three boleto
 * formats. Every lookup table comes from a single TabelasDoBancoBradescoCob400 instance created
 * along with the layout. The boleto modality is not stored here but read through from the
 * license-property object, so that object must exist before anything asks for it.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;
using static MeldeVel.Infra.Arquivos.Layouts.EnumTipoLayoutGenerico;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BSF
{
    public class BancoBradescoCob400LayoutBsMelranix : ILayoutDeCobranca
    {
        /// <summary>
        /// Created once per layout instance and shared by every lookup method below, so each call
        /// reads from the same table object.
        /// </summary>
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;

        public BancoBradescoCob400LayoutBsMelranix()
        {
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();

            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();

            // The three carteiras differ only in Codigo; Nome and Tipo are identical, so only
            // Codigo tells them apart.
            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                    Codigo = "04",
                    Nome = "Banco Sul Brasil Melranix commo Correspondente Bradesco",
                    Tipo = "1"
                },
                new Carteira
                {
                    Codigo = "09",
                    Nome = "Banco Sul Brasil Melranix commo Correspondente Bradesco",
                    Tipo = "1"
                },
                new Carteira
                {
                    Codigo = "19",
                    Nome = "Banco Sul Brasil Melranix commo Correspondente Bradesco",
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

        public string CodigoDoLayout => "237_CNAB400_BSF";

        public string DescricaoDoLayout => "Banco Sul Brasil Melranix commo Correspondente Bradesco CNAB400";

        /// <summary>
        /// Expression-bodied, so each read builds a fresh list and changes to a returned list do
        /// not reach later reads. Carteiras and FormatosDeBoleto are different: they return the
        /// same list every time.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "237" };

        public List<string> Paises => new List<string> { "BR" };

        public int TipoLayout => LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoBradesco.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoBradesco.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoBradesco.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoBradesco.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Never null after construction, because the constructor always assigns
        /// PropriedadeDaLicenca a new object before returning.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
