/*
 * Defines transfer kinds in which many members are aliases that reuse an earlier member's number,
 * so comparisons and switches treat them as the same kind. Apart from 0 to 9, only 10 to 15 add
 * new values.
 */
namespace MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia
{
    /// <summary>
    /// Transfer kinds; zero means none was chosen, and the PIX values split same-bank from
    /// other-bank transfers.
    /// </summary>
    public enum TiposDeTransferenciaEnum
    {
        Nenhum = 0,
        TED_CIP = 1,
        TED_STR = 2,
        DOC = 3,
        CreditoEmContra = 4,
        PIXTransferenciaProprioBanco = 5,
        PIXTransferenciaOutroBanco = 6,
        TedMesmaTitularidade = 7,
        PixContaInformada = 8,
        Outra = 9,
        /// <summary>
        /// Ted resolves to 2, the TED_STR value, not TED_CIP's 1.
        /// </summary>
        Ted = TED_STR,
        Doc = DOC,
        Cliente = CreditoEmContra,
        TedMesmoTitular = TedMesmaTitularidade,
        PixMesmoBanco = PIXTransferenciaProprioBanco,
        PixOutroBanco = PIXTransferenciaOutroBanco,
        NONE = Nenhum,
        NaoDefinido = Nenhum,
        Todos = Nenhum,
        CreditoEmConta = CreditoEmContra,
        TransferenciaEntreContasMesmoBanco = CreditoEmContra,
        TedCip = TED_CIP,
        TED = TED_STR,
        PixProprioBanco = PIXTransferenciaProprioBanco,
        TEDPixInterno = PIXTransferenciaProprioBanco,
        TEDPixExterno = PIXTransferenciaOutroBanco,
        /// <summary>
        /// TEDPix gets its own value 10, while TEDPixInterno and TEDPixExterno alias 5 and 6.
        /// </summary>
        TEDPix = 10,
        TransferenciaEntreContasPix = 11,
        PixFornecedor = 12,
        PixAvulso = 13,
        Transferencia = 14,
        ManutencaoDeConta = 15,
        // Tax slips' links carry no transfer kind.
        Itau = Nenhum,
        /// <summary>
        /// Utilizado is also zero, so ToString on 0 may return any of the zero-valued names.
        /// </summary>
        Utilizado = Nenhum
    }
}
