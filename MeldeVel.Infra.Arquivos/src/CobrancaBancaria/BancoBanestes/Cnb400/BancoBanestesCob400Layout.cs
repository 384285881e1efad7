/*
 * Describes the Banestes CNAB 400 remittance layout to the rest of the system: its layout code,
 * bank code 021, country, two wallets, two boleto formats and licence data. The species,
 * occurrence and remittance-action tables are not held here. Each of those calls forwards to one
 * TabelasDoBancoBanestes instance built in the constructor. Both the remittance writer and the
 * return reader create one of these as their LayoutBancario.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanestes.Cnb400
{
    public class BancoBanestesCob400Layout : ILayoutDeCobranca
    {
        private readonly TabelasDoBancoBanestes _tabelaDoBancoBanestes;

        public BancoBanestesCob400Layout()
        {
            _tabelaDoBancoBanestes = new TabelasDoBancoBanestes();
            PropriedadeDaLicenca = new BancoBanestesCobPropriedadeDaLicenca();
            // Wallet codes "1" and "3" line up with the remittance header rule, where only code
            // "1" gets the REMESSA literal and any other code gets CARNET.
            Carteiras = new List<ICarteira>()
            {
                new Carteira() {Codigo = "1", Nome = "Cobrança Simples\t\t\t\t\t\t\t\t   ", Tipo ="1"},
                new Carteira() {Codigo = "3", Nome = "Cobrança Caucionada                               ", Tipo ="3"}
            };

            FormatosDeBoleto = new List<string>()
            {
                "021_Boleto",
                "021_BoletoLogoBancoRecibo",
            };
        }

        public string CodigoDoLayout => "021_CNAB400";
        public string DescricaoDoLayout => "Banco Banestes CNAB400";
        /// <summary>
        /// CodigosDeBanco and Paises build a new list on every read, so a caller that changes the
        /// returned list does not affect later reads.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "021" };
        public List<string> Paises => new List<string>() { "BR" };
        public int TipoLayout => ((EnumTipoLayoutGenerico)EnumTipoLayoutGenerico.LayoutCobrancaRemessa).To<int>();
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos() => _tabelaDoBancoBanestes.ObterSiglaEspeciesDeDocumentos();
        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias() => _tabelaDoBancoBanestes.OcorrenciaBancarias();

        public List<string> FormatosDeBoleto { get; }
        public Dictionary<string, string> ObterAcoesRemessa() => _tabelaDoBancoBanestes.ObterAcoesDaRemessa();
        public Dictionary<string, string> ObterEspecieDocumento() => _tabelaDoBancoBanestes.ObterEspeciesDeDocumentos();
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
