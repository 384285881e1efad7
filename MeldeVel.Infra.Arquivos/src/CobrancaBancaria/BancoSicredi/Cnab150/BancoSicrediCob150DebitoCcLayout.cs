/*
 * Describes the Sicredi (bank 748) FEBRABAN 150 automatic-debit layout, used for both sending and
 * return files. Both the remittance writer and the return reader create one of these as their
 * LayoutBancario. The layout gets its lookup tables by delegating to one
 * TabelasDoBancoSicrediCob150 instance that it creates once per layout. Its identity values (code,
 * description, bank codes, country) are rebuilt on each read. The list of wallets, the boleto
 * formats and the license object are fixed when the layout is built.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab150
{
    public class BancoSicrediCob150DebitoCcLayout : ILayoutDeCobranca
    {
        private readonly TabelasDoBancoSicrediCob150 _tabelasDoBancoSicrediCnab150;

        public BancoSicrediCob150DebitoCcLayout()
        {
            _tabelasDoBancoSicrediCnab150 = new TabelasDoBancoSicrediCob150();
            PropriedadeDaLicenca = new BancoSicrediCobPropriedadeDaLicenca();

            // Only one wallet is offered, so callers that pick a wallet from this list always get
            // code "1".
            Carteiras = new List<ICarteira>
            {
                new Carteira {Codigo = "1", Nome = " Cobrança Com Registrada", Tipo = "1"}
            };

            FormatosDeBoleto = new List<string>
            {
                "748_Boleto",
                "748_BoletoLogoBancoRecibo",
                "748_BoletoComprovanteEntrega"
            };
        }

        public string CodigoDoLayout => "748_DebitoCC150";

        public string DescricaoDoLayout => "Layout de Cobrança Débito Automático - Febraban 150";

        public List<string> CodigosDeBanco => new List<string> { "748" };

        public List<string> Paises => new List<string> { "BR" };

        /// <summary>
        /// Turns the enum member into its integer value through the To&lt;int&gt; extension,
        /// because the interface exposes the layout kind as an int.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessaERetorno.To<int>();

        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoSicrediCnab150.ObterAcoesDaRemessa();
        }

        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoSicrediCnab150.ObterEspeciesDeDocumentos();
        }

        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoSicrediCnab150.ObterSiglaEspeciesDeDocumentos();
        }

        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        {
            return _tabelasDoBancoSicrediCnab150.OcorrenciaBancarias();
        }

        public List<string> FormatosDeBoleto { get; }

        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Reads through PropriedadeDaLicenca on each access, so it reflects whatever that license
        /// object reports at that moment.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;
    }
}
