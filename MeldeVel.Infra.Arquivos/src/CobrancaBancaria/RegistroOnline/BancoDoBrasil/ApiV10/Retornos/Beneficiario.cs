namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoDoBrasil.ApiV10.Retornos
{
    /// <summary>
    /// The beneficiary block of a registration answer (Safra's V2 answer carries it too); no
    /// caller reads its fields.
    /// </summary>
    public class Beneficiario
    {
    }
}
