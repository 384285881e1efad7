using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSantander.CNAB240.Registros;

/// <summary>
/// Batch header variant tagged with layout version "012". Its layout differs from
/// DdaSantanderHeaderLote: the registration number starts at position 14, and the address fields
/// fill positions 138 to 219. Because the fields are laid out by declaration order, TipoDeRegistro
/// ends up at position 236 and TipoDeOperacao at 237, followed by the three-character LayoutDoLote
/// at 238 to 240. This is not the 239/240 pair used by the other records, so code that tells record
/// types apart by position 239 cannot rely on that here. The widths add up to 240. CodigoDoBanco is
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
    /// Posição 8 a 9 - Tipo de Serviço = 20 
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public int TipoDeServico; 

    /// <summary>
    /// Posição 10 a 11 - Código de Afirmação de Afirmação de Pagamento 
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public int FormaDePagamento; 

    /// <summary>
    /// Posição 12 a 12 - Espaços.......................Brancos 
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos1;

    /// <summary>
    /// Posição 13 a 13 - Tipo de Inscrição da Empresa (1-CPF/2-CGC) 
    /// </summary>
    [CampoObrigatorio]
    [FieldFixedLength(1)]
    public int TipoDaInscricaoDaEmpresa;

    /// <summary>
    /// Posição 14 - 27 - Número de inscrição da empresa
    /// </summary>
    [FieldFixedLength(14)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroDaInscricaoDaEmpresa;

    /// <summary>
    /// Posição 28 a 47 - Código de convênio no Banco. (Código do contrato no Santander)
    /// </summary>
    [FieldFixedLength(20)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string CodigoDoConvenio;

    /// <summary>
    /// Posição 48 a 52 - Número da agência debitada 
    /// </summary>
    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Agencia;

    /// <summary>
    /// Posição 53 a 53 - Dígito da agência debitada
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string DigitoDaAgencia;

    /// <summary>
    /// Posição 54 a 65 - Número da conta corrente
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
    /// Posição 68 a 97 - Nome da Empresa
    /// </summary>
    [FieldFixedLength(30)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NomeDaEmpresa;

    /// <summary>
    ///  Posição 98 a 137 - De acordo com o Layout 
    /// </summary>
    [FieldFixedLength(40)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Informacao1;

    /// <summary>
    /// Posição 138 a 167 - Endereço da empresa 
    /// </summary>
    [FieldFixedLength(30)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string EnderecoDaEmpresa;

    /// <summary>
    /// Posição 168 a 172 - Número 
    /// </summary>
    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Numero;

    /// <summary>
    /// Posição 173 a 187 - De acordo com o layout 
    /// </summary>
    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Complemento;

    /// <summary>
    /// Posição 188 a 207 - De acordo com o Layout 
    /// </summary>
    [FieldFixedLength(20)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Cidade;

    /// <summary>
    /// Posição 208 a 215 - De acordo com o Layout 
    /// </summary>
    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Cep;

    /// <summary>
    /// Posição 216 a 217 - De acordo com o Layout 
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Estado;

    /// <summary>
    /// Posição 218 a 219 - De acordo com o Layout 
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string IndicativoDeFormaDePagamento; 

    /// <summary>
    /// Posição 220 a 225 - De acordo com o layout 
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos2;

    /// <summary>
    /// Posição 226 a 235 - De acordo com o Layout 
    /// </summary>
    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string OcorrenciasDeRetorno;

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
    /// Posição 238 a 240 - Número da versão do layout = 012 – Versão Cobrança Mensagem 
    /// </summary>
    [FieldFixedLength(3), CampoObrigatorio]
    [FieldAlign(AlignMode.Right, '0')]
    public string LayoutDoLote =  "012"; 
}
