/*
 * Describes the Bradesco CNAB400 automatic-debit remittance layout to the rest of the system:
 * identity strings, bank code, country, accepted portfolios and boleto formats. The constructor
 * builds all of its state once. The lookups for document species, bank occurrences and remittance
 * actions are passed to a TabelasDoBancoBradescoCob400 instance from the Cnab400 namespace, and
 * ModalidadeDeBoleto is read through the license-properties object.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DebitoCC
{
    public class BancoBradescoCob400DebitoCcLayout : ILayoutDeCobranca, ILayoutBancario
    {
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;

        public BancoBradescoCob400DebitoCcLayout()
        {
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400(); 
            PropriedadeDaLicenca = new BancoBradescoCobCnab400DebitoCcPropriedadeDaLicenca();
            // The code, not the name, tells portfolios apart: 19 and 28 are both named "Carteira
            // Com Registro", and every entry has Tipo "1". Each read returns this same list
            // instance, so a caller that changes it changes it for all later readers.
            Carteiras = new List<ICarteira>
            {
                new Carteira { Codigo = "01", Nome = "Carteira 01", Tipo = "1" },
                new Carteira { Codigo = "02", Nome = "Carteira 02", Tipo = "1" },
                new Carteira { Codigo = "04", Nome = "Cobrança Carteira 04", Tipo = "1" },
                new Carteira { Codigo = "09", Nome = "Cobrança Registrada", Tipo = "1" },
                new Carteira { Codigo = "12", Nome = "Cobrança Carteira 12", Tipo = "1" },
                new Carteira { Codigo = "19", Nome = "Carteira Com Registro", Tipo = "1" },
                new Carteira { Codigo = "26", Nome = "Cobrança Carteira 26", Tipo = "1" },
                new Carteira { Codigo = "28", Nome = "Carteira Com Registro", Tipo = "1" }
            };
            
            FormatosDeBoleto = new List<string>
            {
                "237_Boleto",
                "237_BoletoComprovanteEntrega"
            };
        }
        
        public string CodigoDoLayout { get => "237_DebitoCC"; }
        public string DescricaoDoLayout { get => "Banco Bradesco Débito Automático CNAB400"; }
        /// <summary>
        /// CodigosDeBanco and Paises build a new list on each read, so changes a caller makes to
        /// the returned list are not kept.
        /// </summary>
        public List<string> CodigosDeBanco { get => new List<string> { "237" }; }
        public List<string> Paises { get => new List<string> { "BR" }; }
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();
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
        /// This is always NaoDefinido. PropriedadeDaLicenca is set only in the constructor, to an
        /// object whose modality is fixed at NaoDefinido and has no setter.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => this.PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
