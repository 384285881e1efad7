/*
 * Describes a CNAB 400 remittance billing layout for bank code 237 and country BR, with two
 * wallets ("09" and "19") and three boleto format codes. Every table lookup is handed to one
 * TabelasDoBancoBradescoCob400 built in the constructor. This layout therefore returns whatever
 * occurrence, document species and remittance action tables that class yields. ModalidadeDeBoleto
 * reads through PropriedadeDaLicenca, which the constructor assigns before any caller can reach
 * it.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PIN
{
    public class BancoBradescoCob400LayoutPine : ILayoutDeCobranca
    {
        /// <summary>
        /// Created once per layout instance and shared by the four Obter methods. Being readonly,
        /// the tables behind those methods cannot be swapped after construction.
        /// </summary>
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;

        public BancoBradescoCob400LayoutPine()
        {
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();
            PropriedadeDaLicenca = new BancoBradescoCobPropriedadeDaLicenca();
            Carteiras = new List<ICarteira>
                {
                    new Carteira {Codigo = "09", Nome = "Banco Pine como correspondente Bradesco - Cobrança Registrada", Tipo = "1"},
                    new Carteira {Codigo = "19", Nome = "Banco Pine como correspondente Bradesco - Carteira Com Registro", Tipo = "1"},
                };
            FormatosDeBoleto = new List<string>
                {
                    "237_Boleto",
                    "237_BoletoComprovanteEntrega",
                    "237_BoletoLogoBancoRecibo",
                };
        }

        public string CodigoDoLayout => "237_CNAB400_PIN";

        public string DescricaoDoLayout => "Banco Pine como correspondente Bradesco CNAB400";

        /// <summary>
        /// Expression-bodied, so each read builds a new list, and a caller adding to it does not
        /// change what the next read returns.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "237" };

        public List<string> Paises => new List<string> { "BR" };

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
        /// Holds no value of its own. Each read forwards to the license property object, so it
        /// always matches what that object reports.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
