/*
 * Describes one CNAB400 collection layout, coded 237_CNAB400_DAY, through ILayoutDeCobranca and
 * ILayoutBancario: its identity strings, bank code 237, country BR, two carteiras and three boleto
 * formats. The lookup tables for document species, occurrences and remittance actions are not held
 * here. They are forwarded to a TabelasDoBancoBradescoCob400 instance built in the constructor.
 * The boleto modality is read through the license-property object that is also built there.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DAY
{
    public class BancoBradescoCob400LayoutDaycoval : ILayoutDeCobranca, ILayoutBancario
    {
        /// <summary>
        /// Created once per layout instance, and every table getter below forwards to it.
        /// </summary>
        private readonly TabelasDoBancoBradescoCob400 _tabelasDoBancoBradesco;
        public BancoBradescoCob400LayoutDaycoval()
        {
            _tabelasDoBancoBradesco = new TabelasDoBancoBradescoCob400();
            PropriedadeDaLicenca = new BancoBradescoCob400PropriedadeDaLicencaDaycoval();
            Carteiras = new List<ICarteira>()
            {
                new Carteira()
                {
                    // Both carteiras share the same name and Tipo and differ only by Codigo, so
                    // code that picks a carteira has to match on Codigo.
                    Codigo = "09",
                    Nome = "Banco Daycoval como Correspondente Bradesco",
                    Tipo = "1"
                },
                new Carteira()
                {
                    Codigo = "19",
                    Nome = "Banco Daycoval como Correspondente Bradesco",
                    Tipo = "1"
                }
            };
            FormatosDeBoleto = new List<String>
            {
                "237_Boleto",
                "237_BoletoComprovanteEntrega",
                "237_BoletoLogoBancoRecibo"
            };
        }

        public string CodigoDoLayout => "237_CNAB400_DAY";
        public string DescricaoDoLayout => "Banco Daycoval como Correspondente Bradesco CNAB400";

        /// <summary>
        /// Because this is expression-bodied, each read returns a fresh list, so a caller adding to
        /// it does not change the layout; Paises below behaves the same way.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>()
        {
            "237"
        };
        public List<string> Paises => new List<string>()
        {
            "BR"
        };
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
        /// With the license object built in the constructor this is always NaoDefinido, because
        /// that class assigns the value only in its own constructor.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;

    }
}
