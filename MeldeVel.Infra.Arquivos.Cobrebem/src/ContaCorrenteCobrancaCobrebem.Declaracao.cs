namespace MeldeVel.Infra.Arquivos.Cobrebem.ContasCorrentes
{
    /// <summary>
    /// Para cada cedente, deverá ser criado uma classe que herda desta classe e sobreescreve 
    /// os métodos que forem necessários.
    /// Esta classe já implementa as funcionalidades comuns a todos os bancos.
    /// </summary>
    public partial class ContaCorrenteCobrancaCobrebem : IContaCorrenteCobrancaCobrebem
    {
    }
}
