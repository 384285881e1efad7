using MeldeVel.UI.CobrancaEletronica;

namespace MeldeVel.UI.Pagamentos
{
    /// <summary>
    /// Asks for the reason of a rejection (payments, forecasts, payment orders); the caller reads Motivo after
    /// an OK result.
    /// </summary>
    public class MotivoReprovacaoForm : FormMotivoReprovacao
    {
        public MotivoReprovacaoForm() : base("Motivo da Reprovação") { }
    }
}
