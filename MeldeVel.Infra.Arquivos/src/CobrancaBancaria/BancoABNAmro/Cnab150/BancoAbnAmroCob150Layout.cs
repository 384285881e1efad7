/*
 * Describes the ABN AMRO CNAB150 collection layout: bank code 356, country BR, one portfolio (20,
 * simple collection) and one boleto format. Its document-type, remittance and occurrence tables
 * come from a TabelasDoBancoAbnAmroCob150 instance created with the layout. Its license settings
 * come from a BancoAbnAmroCob150PropriedadeDaLicenca.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoABNAmro.Cnab150
{
    public class BancoAbnAmroCob150Layout : ILayoutDeCobranca, ILayoutBancario
    {
        private readonly TabelasDoBancoAbnAmroCob150 _tabelasBancoAbnAmroCob150;

        public BancoAbnAmroCob150Layout()
        {
            _tabelasBancoAbnAmroCob150 = new TabelasDoBancoAbnAmroCob150();
            PropriedadeDaLicenca = new BancoAbnAmroCob150PropriedadeDaLicenca();
            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                    Codigo = "20",
                    Nome = "20 - Cobrança Simples",
                    Tipo = "1"
                }
            };

            FormatosDeBoleto = new List<string>
            {
                "356_Boleto"
            };
        }

        public string CodigoDoLayout => "356_DebitoCC";
        public string DescricaoDoLayout => "Banco ABN AMRO Cobrança Débito Automático CNAB150";
        /// <summary>
        /// These lists are built anew on each read, so changes a caller makes to them are not kept.
        /// </summary>
        public List<string> CodigosDeBanco => new() { "356" };
        public List<string> Paises => new() { "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }
        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Forwarded from the license object, whose constructor sets it to NaoDefinido.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;

        public List<string> FormatosDeBoleto { get; }

        /// <summary>
        /// Each Obter method delegates to the same tables instance.
        /// </summary>
        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasBancoAbnAmroCob150.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasBancoAbnAmroCob150.ObterEspeciesDeDocumentos();
        }

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasBancoAbnAmroCob150.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasBancoAbnAmroCob150.OcorrenciaBancarias();
        }
    }
}
