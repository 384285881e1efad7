using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCitibank.Cnb400
{
    /// <summary>
    /// Layout do CNAB400 do banco Citibank
    /// </summary>
    public class BancoCitibankCob400Layout : ILayoutDeCobranca
    {
        private readonly TabelasDoBancoCitibankCbo _tabelasDoBancoCitibank;

        /// <summary>
        /// Construtor padrão, aqui vamos criar propriedades que vão informar o layout para o sistema de Emissão de Boletos e Geração de arquivos CNAB
        /// </summary>
        public BancoCitibankCob400Layout()
        {
            // Created first so the dictionary methods below can delegate to it.
            _tabelasDoBancoCitibank = new TabelasDoBancoCitibankCbo();
            PropriedadeDaLicenca = new BancoCitibankCobPropriedadeDaLicenca();
            Carteiras = new List<ICarteira>()
            {
                new Carteira()
                {
                    // Codigo is what the remittance compares against "1" to decide whether detail
                    // records 2 and 3 are written; Tipo matches the values in ObterAcoesDaRemessa.
                    Codigo = "1",
                    Nome = "1- Cobrança Simples",
                    Tipo = "1"
                },
                new Carteira()
                {
                    Codigo = "2",
                    Nome = " 2- Cobrança Caucionada",
                    Tipo = "5"
                }
            };
            // Only one slip format is offered, keyed by the bank code 745.
            FormatosDeBoleto = new List<string>()
            {
                "745_Boleto"
            };
        }

        /// <summary>
        /// Retornar o código exclusivo do banco
        /// </summary>
        public string CodigoDoLayout => "745_Cnab400";

        /// <summary>
        /// Descrição da chave identificadora do layout do Citibank
        /// </summary>
        public string DescricaoDoLayout => "Banco Citibank CNAB400";

        /// <summary>
        /// Informar os códigos do banco que podem relacionar este layout com um banco cadastrado manualmente pelo usuário.
        /// Esses códigos serão usados na hora de matchear na gravação das contas do usuário.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "745" };

        /// <summary>
        /// Este layout só trabalha no Brasil
        /// </summary>
        public List<string> Paises => new List<string>() { "BR" };

        /// <summary>
        /// Para pagamentos e cobrança vamos ver o tipo do layout cobrança
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutCobrancaRemessa.To<int>();

        /// <summary>
        /// dicionário que guarda as siglas dos tipos de documentos do banco que serão exibidos na combobox para o cente escolher
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            return _tabelasDoBancoCitibank.ObterSiglaEspeciesDeDocumentos();
        }

        /// <summary>
        /// Retorna uma lista das ocorrências bancária a serem exibidas para o cliente, como por exemplo a configuração de SIM / NAO para baixa.
        /// </summary>
        /// <returns></returns>
        public List<OcorrenciaBancaria> ObterOcorrenciaBancarias()
        { 
            return _tabelasDoBancoCitibank.OcorrenciaBancarias();
        }

        /// <summary>
        /// Tipo da remessa suportado ex. Cobrança
        /// </summary>
        public List<string> FormatosDeBoleto { get; }

        /// <summary>
        /// Propriedades de acesso as configurações de licença do plugin deste banco, pode ser informado pelo usuário manualmente
        /// se não for informado será lida do XML de configuração.
        /// </summary>
        public IPropriedadeDaLicenca PropriedadeDaLicenca { get; }

        /// <summary>
        /// Retornar a lista de carteiras trabalhadas por este layout e que podem ser usadas no sub-arquivo do CNAB
        /// </summary>
        public List<ICarteira> Carteiras { get; }

        /// <summary>
        /// Delegates to the license properties, so it reflects whatever that object holds when
        /// read.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto => PropriedadeDaLicenca.ModalidadeDeBoleto;

        /// <summary>
        /// Dicionário com códigos de intruções que a empresa pode solicitar ao banco usar na confecção do arquivo
        /// sem ele não executa a operação.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> ObterAcoesRemessa()
        {
            return _tabelasDoBancoCitibank.ObterAcoesDaRemessa();
        }

        /// <summary>
        /// Returns the species dictionary whose keys and values are both the species constant.
        /// </summary>
        public Dictionary<string, string> ObterEspecieDocumento()
        {
            return _tabelasDoBancoCitibank.ObterEspeciesDeDocumentos();
        }
    }
}
