/*
 * Service-type codes, each set explicitly; 03 is simply 3, and the values rise from 3 to 98 with
 * gaps between them.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc269.CNAB240.Enumeradores
{
    public enum Hsbc269EnumTipoDeServico
    {
        BloquetoEletronico = 03,
        Dividendos = 10,
        Fornecedores = 20,
        Tributos = 22,
        SinistrosDeSeguros = 50,
        DespesasViajanteEmTransito = 60,
        Autorizado = 70,
        Credenciados = 75,
        RepresentantesAutorizados = 80,
        Diversos = 98
    }
}
