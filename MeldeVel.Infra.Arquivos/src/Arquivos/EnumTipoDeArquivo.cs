namespace MeldeVel.Infra.Arquivos.Arquivos
{
    /// <summary>
    /// The file-kind code of a CNAB header: 1 for a remittance, 2 for a return.
    /// </summary>
    public enum EnumTipoDeArquivo
    {
        Remessa = 1,
        Retorno = 2
    }
}
