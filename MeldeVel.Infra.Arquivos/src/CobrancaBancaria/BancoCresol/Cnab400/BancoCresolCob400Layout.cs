/*
 * Describes the Cresol CNAB 400 remittance layout: fixed identifiers for bank code 133, a single
 * carteira, two boleto print formats, and table lookups that all go through one tables object
 * built in the constructor.
 */
#region UsingFILEHELPERS

using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

#endregion

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCresol.Cnab400
{
    public class BancoCresolCob400Layout : ILayoutDeCobranca
    {
        private readonly TabelasDoBancoCresolCob400 _tabelasDoBancoCresol;

        public BancoCresolCob400Layout()
        {
            // Every Obter method below reads this one instance, so it has to be created here
            // before any lookup is made.
            _tabelasDoBancoCresol = new TabelasDoBancoCresolCob400();
            PropriedadeDaLicenca = new BancoCresolCobPropriedadeDaLicenca();
            Carteiras = new List<ICarteira>
            {
                new Carteira
                {
                    // Only carteira "09" is offered, so any caller choosing from Carteiras sees
                    // this single option.
                    Codigo = "09",
                    Nome = "Cobrança Registrada",
                    Tipo = "1"
                }
            };
            FormatosDeBoleto = new List<string>()
            {
                "133_Boleto",
                "133_BoletoLogoBancoRecibo"
            };
        }

        public string CodigoDoLayout => "133_Cnab400";

        public string DescricaoDoLayout => "Banco Cresol CNAB400";

        /// <summary>
        /// Each read builds a new list, so changing the returned list does not change the layout.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "133" };

        public List<string> Paises => new List<string> { "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoCresol.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoCresol.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }


        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoCresol.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoCresol.ObterEspeciesDeDocumentos();
        }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Read through from the licence properties on each access, so it always matches what
        /// PropriedadeDaLicenca reports.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
