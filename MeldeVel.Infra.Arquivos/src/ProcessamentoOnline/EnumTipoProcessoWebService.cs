/*
 * Identifies which web-service operation an online process runs, and ties each value to a
 * Portuguese Description for display. Values are set explicitly, so each number stays stable, and
 * the gaps between groups leave room for new operations inside a range. The trailing members are
 * aliases set to earlier members, which gives extra names to the same operations. An alias and its
 * target compare equal and carry the same Description text, and converting a value to a name may
 * return either one.
 */
using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.ProcessamentoOnline
{
    /// <summary>
    /// Tipos de operações da web service
    /// </summary>
    public enum EnumTipoProcessoWebService
    {
        /// <summary>
        /// Values are explicit and grouped in ranges: billing 1-4, payment 5-8, service 9-12,
        /// statement 20, Van Online 30-33, changes 50-52, credit 60-62, DDA 70.
        /// </summary>
        [Description("Não Informado")]
        NaoInformado = 0,
        //Cobrança
        //-------------------------------------
        [Description("Registrar Boleto")]
        RegistroBoleto = 1,
        [Description("Consultar Boleto")]
        ConsultarBoleto = 2,
        [Description("Registrar Pix Cobrança")]
        RegistroPixCobranca = 3,
        [Description("Consultar Pix Cobrança")]
        ConsultarPixCobranca = 4,
        //Pagamento
        //-------------------------------------
        [Description("Registro Pagamento")]
        RegistroPagamento = 5,
        /// <summary>
        /// Payment operations pair a registration with a query, as billing does: 5 registers and 6
        /// queries, and 7 and 8 do the same for Pix.
        /// </summary>
        [Description("Consultar Pagamento")]
        ConsultarPagamento = 6,
        [Description("Registro Pix Pagamento")]
        RegistroPixPagamento = 7,
        [Description("Consultar Pix Pagamento")]
        ConsultarPixPagamento = 8,
        //Serviço
        //-------------------------------------
        [Description("Credenciar Estabelecimento")]
        CredenciarEstabelecimento = 9,
        [Description("Consultar WebHook")]
        ConsultarWebHook = 10,
        [Description("Registrar Link")]
        RegistroLink = 11,
        [Description("Consultar Link")]
        ConsultarLink = 12,
        //Extrato
        //-------------------------------------
        [Description("Consultar Extrato Bancário")]
        ConsultarExtratoBancario = 20, //Extrato do mês corrente

        // 30 a 39 são exclusivos da VanOnLine
        [Description("Integrar com a Van Online")]
        IntegrarComVanOnline = 30,
        /// <summary>
        /// Values 30 to 33 are the Van Online group. The comment above reserves 30 to 39 for it, so
        /// 34 to 39 stay free even though nothing uses them yet.
        /// </summary>
        [Description("Consultar a Van Online")]
        ConsultarVanOnline = 31,
        [Description("Redisponibilizar Download na Van Online")]
        RedisponibilizarDownloadVanOnline = 32,
        [Description("Baixar Arquivo Do Backup na Van Online")]
        BaixarArquivoDoBackup = 33,


        //Alterações e Pedidos
        //-------------------------------------
        [Description("Alteração de Vencimento")]
        AlteracaoCobrancaVencimento = 50,
        /// <summary>
        /// Cancellation shares the 50-52 change-request range with the due-date change and the
        /// boleto alteration.
        /// </summary>
        [Description("Pedido de Baixa / Cancelamento")]
        PedidoDeBaixaDeCobranca = 51,
        [Description("Alterar Boleto")]
        BoletoAlterar = 52,

        //Análise de Crédito
        //-------------------------------------
        [Description("Enviar Análise de Crédito")]
        EnviarAnaliseCredito = 60,
        [Description("Consultar Análise de Crédito")]
        ConsultarAnaliseCredito = 61,
        [Description("Consultar Score")]
        ConsultarScore = 62,

        //Dda
        //-------------------------------------
        [Description("Consultar Rastreamento de DDA")]
        ConsultaRastreamentoDda = 70,
        /// <summary>
        /// From here on every member is an alias. Nenhuma equals NaoInformado, so it is 0, which is
        /// also the value of an uninitialized field of this type.
        /// </summary>
        [Description("Não Informado")]
        Nenhuma = NaoInformado,
        [Description("Registrar Boleto")]
        ApiRegistroOnline = RegistroBoleto,
        [Description("Consultar Boleto")]
        ConsultaApi = ConsultarBoleto,
        /// <summary>
        /// Two aliases point to ConsultarBoleto, so the value 2 has three names: ConsultarBoleto,
        /// ConsultaApi and BoletoConsultar.
        /// </summary>
        [Description("Consultar Boleto")]
        BoletoConsultar = ConsultarBoleto,
        [Description("Registrar Pix Cobrança")]
        Ob01RegistroDePixCobranca = RegistroPixCobranca,
        [Description("Consultar Pix Cobrança")]
        Ob02ConsultaDePixCobranca = ConsultarPixCobranca,
        [Description("Registrar Link")]
        Lk01RegistroDeLinkDeCobranca = RegistroLink,
        [Description("Consultar Link")]
        Lk02ConsultaDeLinkDeCobranca = ConsultarLink,
        [Description("Registro Pagamento")]
        EnviarPagamento = RegistroPagamento,
        [Description("Consultar Pagamento")]
        PesquisarPagamento = ConsultarPagamento,
        [Description("Registro Pix Pagamento")]
        EnviarTransferenciaEntreContaPorPix = RegistroPixPagamento,
        [Description("Consultar Pix Pagamento")]
        PesquisarTransferenciaEntreContaPorPix = ConsultarPixPagamento,
        [Description("Consultar WebHook")]
        WebHook = ConsultarWebHook,
        [Description("Consultar Extrato Bancário")]
        ExtratoBancarioOnline = ConsultarExtratoBancario,
        /// <summary>
        /// ProcessarPor is defined as ConsultarScore, so it carries the value 62 and the
        /// Description "Consultar Score".
        /// </summary>
        [Description("Consultar Score")]
        ProcessarPor = ConsultarScore,
        /// <summary>
        /// ObterDda resolves to 70, the only value in the DDA range.
        /// </summary>
        [Description("Consultar Rastreamento de DDA")]
        ObterDda = ConsultaRastreamentoDda
    }
}
