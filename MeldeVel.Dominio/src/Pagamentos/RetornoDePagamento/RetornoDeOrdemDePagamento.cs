/*
 * Data holder for one payment-order return. It stamps its creation time when constructed and
 * offers a typed enum view over its numeric status.
 */
using System;
namespace MeldeVel.Dominio.Pagamentos.RetornoDePagamento;

public class RetornoDeOrdemDePagamento
{
    public RetornoDeOrdemDePagamento()
    {
        // Uses local time. A loader that sets DataDeCriacao afterwards replaces this value.
        DataDeCriacao = DateTime.Now;
    }

    public int Codigo { get; set; }

    public int CodigoDoContrato { get; set; }
    public string? ContratoDescricao { get; set; }

    public decimal DebitoDoBanco { get; set; }

    public bool DefinirManual { get; set; }
    public decimal DebitoDoBancoManual { get; set; }

    public string? Descricao { get; set; }
        
    public string? UsuarioProcesso { get; set; }
        
    public int StatusId { get; set; }
    /// <summary>
    /// Shares storage with StatusId. The cast does no range check, so an unlisted integer gives an
    /// undefined enum value rather than an error.
    /// </summary>
    public StatusDoRetornoDeOrdemDePagamento StatusEnum
    {
        get => (StatusDoRetornoDeOrdemDePagamento) StatusId;
        set => StatusId = (int) value;
    }
    public string? StatusDescricao { get; set; }
        
    public bool ErroDeProcessamento { get; set; }
        
    public int NrTentativaProcessamento { get; set; }
    
    public int AnoMesArquivo { get; set; }
    
    public string? HashArquivo { get; set; }

    public DateTime DataDeCriacao { get; set; }
}
