/*
 * Describes the Santander CNAB240 remittance billing layout as fixed metadata. The constructor
 * builds a license-property object, four wallet entries and four boleto format codes. The lookup
 * methods forward to one tables object made once per layout. ModalidadeDeBoleto reads through the
 * license-property object, which sets NaoDefinido in its constructor and has no setter, so this
 * layout reports NaoDefinido.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240
{
    public class BancoSantanderCob240Layout : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// Created in the constructor and shared by the four lookup methods below, each of which
        /// returns whatever the matching method on this instance returns.
        /// </summary>
        private readonly TabelasDoBancoSantander240 _tabelasBancoSantander240;

        public BancoSantanderCob240Layout()
        {
            _tabelasBancoSantander240 = new TabelasDoBancoSantander240();

            PropriedadeDaLicenca = new BancoSantanderCob240PropriedadeDaLicenca();

            // Every wallet here uses Tipo "1", so Codigo is the only value that tells them apart
            // when callers search the list.
            Carteiras = new List<ICarteira> {
                new Carteira { Codigo = "1", Nome = "1 - COBRANÇA SIMPLES - ELETRÔNICA COM REGISTRO", Tipo = "1"},
                new Carteira { Codigo = "3", Nome = "3 - COBRANÇA CAUCIONADA  - ELETRÔNICA COM REGISTRO", Tipo = "1"},
                new Carteira { Codigo = "5", Nome = "5  COBRANÇA SIMPLES - RÁPIDA COM REGISTRO", Tipo = "1"},
                new Carteira { Codigo = "6", Nome = "5  PENHOR RÁPIDA - RÁPIDA COM REGISTRO", Tipo = "1"},
            }; 

            FormatosDeBoleto = new List<string>() { "033_Boleto", "033_BoletoComprovanteEntrega", "033_BoletoLogoBancoReciboComPIX", "033_BoletoLogoBancoReciboComPIX_V2" };
        }

        public string CodigoDoLayout => "033_Cnab240";

        public string DescricaoDoLayout => "Banco Santander CNAB240";

        /// <summary>
        /// CodigosDeBanco and Paises build a new list on every read, so a caller that edits the
        /// returned list does not change what later reads return.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "033" };

        public List<string> Paises => new List<string> { "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasBancoSantander240.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasBancoSantander240.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasBancoSantander240.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasBancoSantander240.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;

    }
}
