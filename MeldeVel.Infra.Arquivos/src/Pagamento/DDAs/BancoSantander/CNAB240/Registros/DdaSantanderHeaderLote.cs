using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSantander.CNAB240.Registros;

/// <summary>
/// Batch header record, 240 characters in declaration order. The positions end at 3, 7, 8, 9, 11,
/// 13, 16, 17, 18, 33, 53, 58, 59, 71, 72, 73, 103 and 240. NumeroDaInscricaoDaEmpresa is 15
/// characters wide here, one more than in the file header. A 14-digit number therefore gets one
/// extra leading zero from the right alignment. Zeros01 is padded with '0' even though its doc text
/// says blanks. The record type "1" and operation "I" are fixed by the initialisers at positions
/// 8 and 9.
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
    /// Posição 8 a 8 - 1 - Header de Lote
    /// </summary>
    [CampoObrigatorio]
    [FieldFixedLength(1)]
    public string TipoDeRegistro = "1";
    /// <summary>
    /// Posição 9 a 9 - I - Inclusão
    /// </summary>
    [FieldFixedLength(1)]
    public string TipoOperacao = "I";

    /// <summary>
    /// Posição 10 a 11 - Tipo de Serviço = 00
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public int CodigoDoServico;

    /// <summary>
    /// Posição 12 a 13 - Uso FEBRABAN =	Brancos 
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Zeros01;

    /// <summary>
    /// Posição 14 a 16 - Nº da Versão do Layout do Lote = 040
    /// </summary>
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string LayoutDoArquivo;

    /// <summary>
    /// Posição 17 a 17 - Uso FEBRABAN =	Brancos 
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string Brancos01;

    /// <summary>
    /// Posição 18 a 18 - Tipo de Inscrição da Empresa (1-CPF/2-CGC) 
    /// </summary>
    [CampoObrigatorio]
    [FieldFixedLength(1)]
    public int TipoDaInscricaoDaEmpresa;

    /// <summary>
    /// Posição 19 - 33 - Número de inscrição da empresa + '0'
    /// </summary>
    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroDaInscricaoDaEmpresa;

    /// <summary>
    /// Posição 34 a 53 - Código de convênio no Banco. (Código do contrato no Santander)
    /// </summary>
    [FieldFixedLength(20)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string CodigoConvenioNoBanco;

    /// <summary>
    /// Posição 54 a 58 - Número da agência debitada 
    /// </summary>
    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Agencia;

    /// <summary>
    /// Posição 59 a 59 - Dígito da agência debitada
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string DigitoAgencia;

    /// <summary>
    /// Posição 60 a 71 - Número da conta corrente
    /// </summary>
    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Right, '0')]
    public string ContaCorrente;

    /// <summary>
    /// Posição 72 a 72 - Dígito da Conta Corrente
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string DigitoContaCorrente;

    /// <summary>
    /// Posição 73 a 73 - DAC
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Dac;

    /// <summary>
    /// Nome da Empresa - Posição 74 a 103
    /// </summary>
    [FieldFixedLength(30)]
    public string NomeDaEmpresa;

    /// <summary>
    /// Brancos - Posição 104 a 240
    /// </summary>
    [FieldFixedLength(137)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string Brancos2;


}
