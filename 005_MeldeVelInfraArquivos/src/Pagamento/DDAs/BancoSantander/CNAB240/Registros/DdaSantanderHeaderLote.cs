using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSantander.CNAB240.Registros;

/// <summary>
/// Batch header record, 240 characters in declaration order. The positions end at 3, 7, 9, 11, 14,
/// 15, 16, 31, 51, 56, 57, 69, 70, 71, 101, 238, 239 and 240. NumeroDaInscricaoDaEmpresa is 15
/// characters wide here, one more than in the file header. A 14-digit number therefore gets one
/// extra leading zero from the right alignment. Zeros01 is padded with '0' even though its doc text
/// says blanks. The record type "1" and operation "I" are fixed by the initialisers at positions
/// 239 and 240.
/// </summary>
[FixedLengthRecord]
public class DdaSantanderHeaderLote
{
    /// <summary>
    /// Posição 1 a 3 - Código do banco na compensação = 033 - Santander
    /// </summary>
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoDoBanco;

    /// <summary>
    /// Posição 4 a 7 - Lote de serviço = 0000
    /// </summary>
    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoDoLote;

    /// <summary>
    /// Posição 8 a 9 - Tipo de Serviço = 00
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public int CodigoDoServico;

    /// <summary>
    /// Posição 10 a 11 - Uso FEBRABAN =	Brancos 
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Zeros01;

    /// <summary>
    /// Posição 12 a 14 - Nº da Versão do Layout do Lote = 040
    /// </summary>
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string LayoutDoArquivo;

    /// <summary>
    /// Posição 15 a 15 - Uso FEBRABAN =	Brancos 
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string Brancos01;

    /// <summary>
    /// Posição 16 a 16 - Tipo de Inscrição da Empresa (1-CPF/2-CGC) 
    /// </summary>
    [CampoObrigatorio]
    [FieldFixedLength(1)]
    public int TipoDaInscricaoDaEmpresa;

    /// <summary>
    /// Posição 17 - 31 - Número de inscrição da empresa + '0'
    /// </summary>
    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroDaInscricaoDaEmpresa;

    /// <summary>
    /// Posição 32 a 51 - Código de convênio no Banco. (Código do contrato no Santander)
    /// </summary>
    [FieldFixedLength(20)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string CodigoConvenioNoBanco;

    /// <summary>
    /// Posição 52 a 56 - Número da agência debitada 
    /// </summary>
    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Agencia;

    /// <summary>
    /// Posição 57 a 57 - Dígito da agência debitada
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string DigitoAgencia;

    /// <summary>
    /// Posição 58 a 69 - Número da conta corrente
    /// </summary>
    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Right, '0')]
    public string ContaCorrente;

    /// <summary>
    /// Posição 70 a 70 - Dígito da Conta Corrente
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string DigitoContaCorrente;

    /// <summary>
    /// Posição 71 a 71 - DAC
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Dac;

    /// <summary>
    /// Nome da Empresa - Posição 72 a 101
    /// </summary>
    [FieldFixedLength(30)]
    public string NomeDaEmpresa;

    /// <summary>
    /// Brancos - Posição 102 a 238
    /// </summary>
    [FieldFixedLength(137)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string Brancos2;

    /// <summary>
    /// Posição 239 a 239 - 1 - Header de Lote
    /// </summary>
    [CampoObrigatorio]
    [FieldFixedLength(1)]
    public string TipoDeRegistro = "1";

    /// <summary>
    /// Posição 240 a 240 - I - Inclusão
    /// </summary>
    [FieldFixedLength(1)]
    public string TipoOperacao = "I";
}
