/*
 * Supplies a lookup from short return codes to Portuguese payment-form labels. Each call builds
 * and returns a fresh dictionary, so a caller can change its copy without affecting later calls.
 * Codes that are not listed, such as 04 or 08, are absent: the indexer throws KeyNotFoundException
 * for them, and TryGetValue returns false.
 */
using System.Collections.Generic;
namespace MeldeVel.Dominio.Pagamentos.RetornoDePagamento;

public static class FormaDePagamentoRetorno
{
    public static Dictionary<short, string> GetFormaDePagamentoRetorno()
    {
        // Leading zeros in the keys are plain decimal literals, so 00 is key 0 and 05 is key 5.
        Dictionary<short, string> formaDePagamentoRetorno = new ()
        {
            { 00, "Não Informada" },
            { 01, "Credito em Conta Corrente" },
            { 02, "Cheque Pagamento Administrativo" },
            { 03, "Transferencias para Outros Bancos" },
            { 05, "Credito em Conta Poupanca" },
            { 06, "Credito em Conta Corrente de Mesma Titularidade" },
            { 07, "Doc D" },
            { 10, "Ordem de Pagamento" },
            { 11, "Ordem de Pagamento de Acerto" },
            { 13, "Pagamento de Concessionarias" },
            { 16, "Darf Normal" },
            { 17, "Gps" },
            { 18, "Darf Simples" },
            { 19, "Iptu,Iss Outros Tributos Municipais" },
            { 21, "Darj" },
            { 22, "Gare" },
            { 25, "Ipva" },
            { 27, "Dpvat" },
            { 30, "Liquidacao de Titulos em Carteira de Cobrança Proprio Banco" },
            { 31, "Liquidacao de Titulos de Outros Bancos" },
            { 32, "Nota Fiscal" },
            { 35, "Fgts" },
            { 41, "Ted Outro Titular" },
            { 43, "Ted Mesmo Titutlar" },
            { 60, "Cartao Salario" },
            { 91, "Gnre e Tributos com Codigo de Barras" }
        };

        return formaDePagamentoRetorno;
    }
}
