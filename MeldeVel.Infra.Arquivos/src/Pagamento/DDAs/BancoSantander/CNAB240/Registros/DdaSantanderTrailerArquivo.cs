using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSantander.CNAB240.Registros;

/// <summary>
/// File trailer with record type "9" at position 8. TotalLotes and TotalRegistros are strings
/// that the caller must count and then zero-pad to 6 characters. TotalRegistros counts every line
/// including the headers and trailers. For example, one lot with two segments gives 1+1+2+1+1 = 6,
/// written as "000006".
/// </summary>
[FixedLengthRecord]
public class DdaSantanderTrailerArquivo
{
    /// <summary>
    /// Construtor
    /// </summary>
    public DdaSantanderTrailerArquivo()
    {

    }

    /// <summary>
    /// Posição 1 a 3 - Código do banco na compensação = sempre 033 - Santander 
    /// </summary>
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoDoBanco;

    /// <summary>
    /// Posição 4 a 7 - Lote de serviço = 0000 para remessa e 9999 para retorno 
    /// </summary>
    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoDeLote;

    /// <summary>
    /// Posição 8 a 8 - Tipo de registro = 9
    /// </summary>
    [CampoObrigatorio]
    [FieldFixedLength(1)]
    public string TipoDeRegistro = "9";

    /// <summary>
    /// Posição 9 a 17 - Uso FEBRABAN = Brancos 
    /// </summary>
    [FieldFixedLength(9)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string Brancos01;

    /// <summary>
    /// Posição 18 a 23 – Quant. lotes do arquivo (quantidade de headers e trailers de lote do arquivo) 
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TotalLotes;

    /// <summary>
    /// Posição 24 a 29 - Quant. de registros do arquivo. (Contar registros, headers de arquivo, lote e trailers de arquivo e lote) 
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TotalRegistros;

    /// <summary>
    /// Posição 30 a 240 - Uso FEBRABAN = Brancos 
    /// </summary>
    [FieldFixedLength(211)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string Brancos02;
}
