using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Enums
{
    /// <summary>
    /// Status a bureau's return code gives a title. Stored as int beside the domain's
    /// AdminCreditoStatusEnum, so each value keeps the number that enum gives the same status.
    /// </summary>
    public enum EnumAdminCreditoStatus
    {
        [Description("Rejeitado")]
        Rejeitado = 6,

        [Description("Confirmado")]
        Confirmado = 8
    }

    /// <summary>
    /// Credit risk of a score result; stored as int in the score tables.
    /// </summary>
    public enum TipoRiscoCreditoEnum
    {
        [Description("Indefinido")]
        Indefinido = 0,

        [Description("Sem Risco")]
        SemRisco = 1,

        [Description("Baixo Risco")]
        BaixoRisco = 2,

        [Description("Risco Moderado")]
        RiscoModerado = 3,

        [Description("Alto Risco")]
        AltoRisco = 4,

        [Description("Sem Placar")]
        SemPlacar = 5
    }

    /// <summary>
    /// Kind of a contact found in a score result; stored as int.
    /// </summary>
    public enum TipoContatoEnum
    {
        [Description("Telefone Fixo")]
        Fixo = 1,

        [Description("Celular")]
        Celular = 2,

        [Description("E-mail")]
        Email = 3
    }

    /// <summary>
    /// Client type written as the one-digit client type of the Serasa CNAB130 relationship record
    /// (1 old client, 2 client for less than a year, 3 inactive).
    /// </summary>
    public enum TipoDeClienteEnum
    {
        [Description("Não Definido")]
        NaoDefinido = 0,

        [Description("Antigo")]
        Antigo = 1,

        [Description("Menos de um ano")]
        MenosDeUmAno = 2,

        [Description("Inativo")]
        Inativo = 3
    }

    /// <summary>
    /// Kind of movement a bureau layout handles; stored as TipoMovimentoId on remittances and
    /// returns.
    /// </summary>
    public enum EnumTipoDeMovimentoGenerico
    {
        [Description("Conciliação")]
        Conciliacao = 1,

        [Description("Cobrança PEFIN")]
        CobrancaPefin = 2,

        [Description("Reciprocidade")]
        Reciprocidade = 3,

        [Description("Dados Cadastrais")]
        DadosCadastrais = 4,

        [Description("Retorno")]
        Retorno = 5,

        [Description("Nenhum")]
        Nenhum = 0,

        [Description("Conciliação")]
        Detalhes = Conciliacao,

        [Description("Cobrança PEFIN")]
        Pefin = CobrancaPefin,
        [Description("Cessão")]
        Cessao = 6,
        [Description("Recebimento")]
        Recebimento = 7
    }

    /// <summary>
    /// Operation of a bureau line: inclusion or exclusion of a listing in the PEFIN file, and the
    /// write-off or reversal a remittance line records.
    /// </summary>
    public enum EnumTipoDeOperacao
    {
        [Description("Inclusão")]
        Inclusao = 1,

        [Description("Exclusão")]
        Exclusao = 2,

        [Description("Baixa")]
        Baixa = 3,

        [Description("Estorno")]
        Estorno = 4,
        [Description("Liquidação")]
        Liquidacao = 5,
        [Description("Alteração")]
        Alteracao = 6,
        [Description("Outros")]
        Outros = 7
    }
}
