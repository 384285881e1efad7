using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSantander.CNAB240.Registros;

/// <summary>
/// Lot trailer with record type "5" at position 8. The quantity and both totals are preformatted
/// strings, right-aligned with zeros to widths of 6, 18 and 18. Nothing here computes them from the
/// segments, so the caller must keep them consistent with the records in the lot.
/// </summary>
[FixedLengthRecord]
public class DdaSantanderTrailerLote
{
    /// <summary>
    /// Construtor
    /// </summary>
    public DdaSantanderTrailerLote()
    {

    }

    /// <summary>
    ///  Posição 1 a 3 - Código do banco na compensação = sempre 033 - Santander
    /// </summary>
    [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
    public string CodigoDoBanco;

    /// <summary>
    /// Posição 4 a 7 - Lote de serviço (remessa)
    /// </summary>
    [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
    public string CodigoDoLote;

    /// <summary>
    /// Posição 8 a 8 - Tipo de Registro = 5 - Trailler de Lote 
    /// </summary>
    [FieldFixedLength(1), CampoObrigatorio]
    public string TipoDeRegistro = "5";

    /// <summary>
    /// Posição 9 a 17 - Uso FEBRABAN = Brancos 
    /// </summary>
    [FieldFixedLength(9), FieldAlign(AlignMode.Right, ' ')]
    public string Brancos01;

    /// <summary>
    /// Posição 18 a 23 - Quantidade de registros do lote 
    /// </summary>
    [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
    public string QuatidadeRegistros;

    /// <summary>
    /// Posição 24 a 41 - Valor Total dos títulos enviados 
    /// </summary>
    [FieldFixedLength(18), FieldAlign(AlignMode.Right, '0')]
    public string ValorDosTitulos;

    /// <summary>
    /// Posição 42 a 59 - Quantidade de moeda 
    /// </summary>
    [FieldFixedLength(18), FieldAlign(AlignMode.Right, '0')]
    public string QuantidadeMoeda;

    /// <summary>
    /// Posição 60 a 240 Uso FEBRABAN = Brancos  
    /// </summary>
    [FieldFixedLength(181), FieldAlign(AlignMode.Right, ' ')]
    public string Brancos02;
}
