/*
 * Creates and edits remittance records through the data context: Add opens a new remittance for a
 * bank contract, AddBoes appends bill-of-exchange entries to a remittance, and RemoveBoes marks
 * chosen entries as deleted. Each method persists its changes through the entity's own Add or
 * Update call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Remittances;
using Obberel.DI;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges
{
public partial class BillOfExchangeRemittance
{
    private const string BancoDaycovalSa = "BANCO DAYCOVAL SA";
    private const string Codigo16ParaInstrucao1BancoSafra = "16";
    private const string BancoIxmevikParaCorrespondenteItau = "BANCO IXMEVIK SA";
    private const string CarteiraDeCodigo109 = "109";
    private const string LayoutForDebitoCc = "DEBITOCC";
    private const string CarteiraCodigo09 = "09";
    private const string BancoPaulistaParaCorrespondenteBradesco = "BANCO PAULISTA S.A";
    private const string LayoutRemessaFebraban240 = "FEBRABAN240";
    private const string LayoutRemessaCnab400 = "CNAB400";
    private const string CodigoCarteiraCobrNova = "COBR-Nova";
    private const string CodigoCarteiraCobNova = "COB-Nova";
    private const string CodigoCarteiraEcr = "ECR";
    private const string DocumentTypeBdp = "BDP";
    private const string LayoutCbr641 = "CBR641";

    /// <summary>
    /// Cria uma nova remessa com status em aberto
    /// </summary>
    /// <param name="pAction">Ação da remessa</param>
    /// <param name="pContractId">Id do contrato</param>
    /// <param name="pDueDate">Data de vencimento</param>
    /// <param name="pDiscount">Desconto da comissão</param>
    /// <returns>remessa criada</returns>
    public Remittance Add(string pAction, int pContractId, DateTime pDueDate, decimal pDiscount)
    {
        var newRemittance = DbMeldeVel.CreateObject<Remittance>();
        // The contract bank is loaded by the same id that is stored on the remittance and is saved
        // after the remittance is added.
        var contractBank = DbMeldeVel.GetByKey<ContractsBanks.ContractBank>(pContractId);
        newRemittance.Date = DateTime.Now;
        newRemittance.StateRecord = eState.A;
        newRemittance.Status = RemittanceStatusType.Open;
        newRemittance.ContractBank = pContractId;
        newRemittance.UserName = Connection.Instance.ConnectionParameter.UserName;
        newRemittance.Action = pAction;

        // DateTime.MinValue means no due date was given, so DueDate is left unset.
        if (pDueDate != DateTime.MinValue)
            newRemittance.DueDate = pDueDate;
        // A zero discount is treated as absent, so DiscountComission keeps its default value.
        if (pDiscount != decimal.Zero)
            newRemittance.DiscountComission = pDiscount;

        newRemittance.Add();

        contractBank.Update();
        return newRemittance;
    }

    public void AddBoes(Remittance pRemittance, List<RemittanceBillOfExchange> pBoes)
    {
        // Entries are appended without a duplicate check, so passing an entry twice adds it twice.
        pRemittance.Boes.AddRange(pBoes);
        pRemittance.Update();
    }

    /// <summary>
    /// Remove os títulos informados na remessa
    /// </summary>
    /// <param name="pBoeId">Id do borderô</param>
    /// <param name="pId">Id da remessa</param>
    public void RemoveBoes(int pId, List<long> pBoeId)
    {
        var remittance = DbMeldeVel.GetByKey<Remittance>(pId, "Remessa");

        foreach (var boeId in pBoeId)
            remittance.Boes.Single(p => p.BillOfExchangeID == boeId).StateRecord = eState.D;

        remittance.Update();
    }
}
}
