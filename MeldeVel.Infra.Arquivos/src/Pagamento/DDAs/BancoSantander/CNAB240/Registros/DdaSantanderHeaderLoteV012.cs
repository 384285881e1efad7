using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSantander.CNAB240.Registros;

/// <summary>
/// Batch header variant tagged with layout version "012". Its layout differs from
/// DdaSantanderHeaderLote: the registration number starts at position 19, and the address fields
/// fill positions 143 to 224. TipoDeRegistro stands at position 8, TipoDeOperacao at 9 and the
/// three-character LayoutDoLote at 14 to 16, as in FEBRABAN's CNAB 240. The widths add up to 240. CodigoDoBanco is
/// mandatory and has no padding attribute, so it must already be three characters long. The numeric
/// ints CodigoDoLote, TipoDeServico and FormaDePagamento are left-padded with zeros. For example,
/// lot 1 is written as "0001" and service 20 as "20".
/// </summary>
[FixedLengthRecord]
public class DdaSantanderHeaderLoteV012
{

    /// <summary>
    /// Construtor
    /// </summary>
    public DdaSantanderHeaderLoteV012()
    {
        
    }

    /// <summary>
    /// Posição 1 a 3 - Código do banco na compensação = 033 – Santander 
    /// </summary>
    [FieldFixedLength(3), CampoObrigatorio]
    public string CodigoDoBanco;

    /// <summary>
    /// Posição 4 a 7 - Lote de serviço = Número sequencial do lote 
    /// </summary>
    [FieldFixedLength(4)]
    [FieldAlign(AlignMode.Right, '0')]
    public int CodigoDoLote;
    /// <summary>
    /// Deifinido o tipo de registro como header de lote (1)
    /// </summary>
    [FieldFixedLength(1), CampoObrigatorio]
    public string TipoDeRegistro = "1";
    /// <summary>
    /// Tipo de operação = C
    /// </summary>
    [FieldFixedLength(1)]
    public string TipoDeOperacao = "C";

    /// <summary>
    /// Posição 10 a 11 - Tipo de Serviço = 20 
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public int TipoDeServico; 

    /// <summary>
    /// Posição 12 a 13 - Código de Afirmação de Afirmação de Pagamento 
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public int FormaDePagamento; 
    /// <summary>
    /// Posição 14 a 16 - Número da versão do layout = 012 – Versão Cobrança Mensagem 
    /// </summary>
    [FieldFixedLength(3), CampoObrigatorio]
    [FieldAlign(AlignMode.Right, '0')]
    public string LayoutDoLote =  "012"; 

    /// <summary>
    /// Posição 17 a 17 - Espaços.......................Brancos 
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos1;

    /// <summary>
    /// Posição 18 a 18 - Tipo de Inscrição da Empresa (1-CPF/2-CGC) 
    /// </summary>
    [CampoObrigatorio]
    [FieldFixedLength(1)]
    public int TipoDaInscricaoDaEmpresa;

    /// <summary>
    /// Posição 19 - 32 - Número de inscrição da empresa
    /// </summary>
    [FieldFixedLength(14)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroDaInscricaoDaEmpresa;

    /// <summary>
    /// Posição 33 a 52 - Código de convênio no Banco. (Código do contrato no Santander)
    /// </summary>
    [FieldFixedLength(20)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string CodigoDoConvenio;

    /// <summary>
    /// Posição 53 a 57 - Número da agência debitada 
    /// </summary>
    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Agencia;

    /// <summary>
    /// Posição 58 a 58 - Dígito da agência debitada
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string DigitoDaAgencia;

    /// <summary>
    /// Posição 59 a 70 - Número da conta corrente
    /// </summary>
    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Conta;

    /// <summary>
    ///  Posição 66 - De acordo com o Layout
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string DigitoDaConta;

    /// <summary>
    /// Posição 67 - Dígito verificador da ag. e conta, devemos deixar em branco 
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string DigitoAgenciaEConta;

    /// <summary>
    /// Posição 73 a 102 - Nome da Empresa
    /// </summary>
    [FieldFixedLength(30)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NomeDaEmpresa;

    /// <summary>
    ///  Posição 103 a 142 - De acordo com o Layout 
    /// </summary>
    [FieldFixedLength(40)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Informacao1;

    /// <summary>
    /// Posição 143 a 172 - Endereço da empresa 
    /// </summary>
    [FieldFixedLength(30)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string EnderecoDaEmpresa;

    /// <summary>
    /// Posição 173 a 177 - Número 
    /// </summary>
    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Numero;

    /// <summary>
    /// Posição 178 a 192 - De acordo com o layout 
    /// </summary>
    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Complemento;

    /// <summary>
    /// Posição 193 a 212 - De acordo com o Layout 
    /// </summary>
    [FieldFixedLength(20)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Cidade;

    /// <summary>
    /// Posição 213 a 220 - De acordo com o Layout 
    /// </summary>
    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Cep;

    /// <summary>
    /// Posição 221 a 222 - De acordo com o Layout 
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Estado;

    /// <summary>
    /// Posição 223 a 224 - De acordo com o Layout 
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string IndicativoDeFormaDePagamento; 

    /// <summary>
    /// Posição 225 a 230 - De acordo com o layout 
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos2;

    /// <summary>
    /// Posição 231 a 240 - De acordo com o Layout 
    /// </summary>
    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string OcorrenciasDeRetorno;



}
