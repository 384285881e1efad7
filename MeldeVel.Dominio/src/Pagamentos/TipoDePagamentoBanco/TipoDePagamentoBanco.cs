/*
 * Plain code-and-description pair for a bank payment type, with no logic.
 */
namespace MeldeVel.Dominio.Pagamentos.TipoDePagamentoBanco; 

public class TipoDePagamentoBanco {
    public int Codigo { get; set; }
    public string? Descricao { get; set; }
}
