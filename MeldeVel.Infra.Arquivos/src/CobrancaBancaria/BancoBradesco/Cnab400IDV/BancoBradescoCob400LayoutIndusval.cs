/*
 * Describes one CNAB400 remittance layout under bank code "237". The constructor sets up the fixed
 * wallet list, the boleto format names and the license object once. The lookup methods then hand
 * back tables from a single shared TabelasDoBancoBradescoCob400 instance, so this layout uses the
 * Bradesco CNAB400 tables rather than its own. ModalidadeDeBoleto reads through
 * PropriedadeDaLicenca, so it depends on the constructor having set that property.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400IDV
{
    
    public class BancoBradescoCob400LayoutIndusval : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// All four lookup methods delegate to this one instance, so this layout's document
        /// species, occurrences and remittance actions are exactly those the Cnab400 tables return.
        /// </summary>
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;

        public BancoBradescoCob400LayoutIndusval()
        {
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();
            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();

            // Only one wallet is offered, code "09" of type "1", so a caller choosing a wallet for
            // this layout has no other option.
            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                    Codigo = "09",
                    Nome = "Banco Indusval como correspondente Bradesco - Cobrança Registrada",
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

        public string CodigoDoLayout => "237_CNAB400_IDV";

        public string DescricaoDoLayout => "Banco Indusval como correspondente Bradesco CNAB400";

        /// <summary>
        /// Expression-bodied, so each access builds a new list, and a caller changing the returned
        /// list does not affect later reads.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> {"237"};

        public List<string> Paises => new List<string> {"BR"};

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoBradesco.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoBradesco.OcorrenciaBancarias();
        }

        /// <summary>
        /// Get-only and set once in the constructor, but the list itself stays mutable, and every
        /// caller receives the same instance.
        /// </summary>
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
        /// Read from the license object on every access rather than cached, so it always reflects
        /// that object's current value.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
