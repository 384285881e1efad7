namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Caixa.Cnab240.Registros
{
}
