using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSantander.CNAB240.Registros;

/// <summary>
/// Fixed-width file header record of 240 characters. FileHelpers lays the fields out in declaration
/// order, so the field order here is the column layout. Moving a field or changing its length
/// shifts every later position. The lengths add up to exactly 240:
/// 3+4+1+9+1+14+20+5+1+12+1+1+30+30+10+1+8+6+6+3+74.
/// </summary>
[FixedLengthRecord]
public class DdaSantanderHeaderArquivo
{
    #region Construtores

    /// <summary>
    /// Parameterless constructor kept for FileHelpers, which creates the record when reading. The
    /// defaults for TipoDeRegistro and CodigoDoRetorno come from the field initialisers, not from
    /// this constructor. Every other field starts as null or zero. A null string field is written
    /// as padding only: zeros on the right-aligned numeric fields and blanks elsewhere. For
    /// example, a null CodigoDoLote becomes "0000". The int LayoutArquivo is padded with zeros on
    /// the left, so 80 is written as "080". DataDeGeracao and HoraDaGeracao are plain strings with
    /// no converter, so the caller must pass them already formatted to exactly 8 and 6 characters.
    /// </summary>
    public DdaSantanderHeaderArquivo()
    {
    }
    #endregion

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
    /// Posição 8 a 8 - Tipo de registro = 0
    /// </summary>
    [FieldFixedLength(1), CampoObrigatorio]
    public string TipoDeRegistro = "0";

    /// <summary>
    /// Posição 9 a 17 - Uso FEBRABAN = Brancos
    /// </summary>
    [FieldFixedLength(9)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string Brancos1;

    /// <summary>
    /// Posição 18 a 18 - Tipo de Inscrição da Empresa (1 -  CPF/ 2 - CGC)
    /// </summary>
    [CampoObrigatorio, FieldFixedLength(1)]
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
    [FieldAlign(AlignMode.Right, ' ')]
    public string CodigoConvenioNoBanco;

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
    public string DigitoAgencia;

    /// <summary>
    /// Posição 59 a 70 - Número da conta corrente
    /// </summary>
    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Right, '0')]
    public string ContaCorrente;

    /// <summary>
    /// Posição 71 a 71 - Dígito da Conta Corrente
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string DigitoContaCorrente;

    /// <summary>
    /// Posição 72 a 72 - DAC
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Dac;

    /// <summary>
    /// Nome da Empresa - Posição 73 a 102
    /// </summary>
    [FieldFixedLength(30)]
    public string NomeDaEmpresa;

    /// <summary>
    /// Nome do Banco - Posição 103 a 132
    /// </summary>
    [FieldFixedLength(30)]
    public string NomeDoBanco;

    /// <summary>
    /// Posição 133 a 142 = Uso FEBRABAN = Brancos
    /// </summary>
    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string Brancos2;
    /// <summary>
    /// Posição 143 a 143 - Código de Retorno:
    ///                      - 0: se o arquivo for de pagamento (CNAB 240)
    ///                      - 1: Se o arquivo for de retorno (DDA) 
    /// </summary>
    [FieldFixedLength(1)]
    public int CodigoDoRetorno = Convert.ToInt32(EnumTipoDeArquivo.Retorno);

    /// <summary>
    /// Posição 144 a 151 - Data da Geração
    /// </summary>
    [FieldFixedLength(8)]
    public string DataDeGeracao;

    /// <summary>
    /// Posição 152 a 157 - Hora da geração (seguir o exemplo) 
    /// </summary>
    [FieldFixedLength(6)]
    public string HoraDaGeracao;

    /// <summary>
    /// Posição 158 a 163 - Número sequencial do arquivo 
    ///                     Colocar "000" + base64 do número sequêncial (ver exemplo) 
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string NumeroSequencialArquivo;

    /// <summary>
    /// Posição 164 a 166 - Nº da Versão do Layout do Arquivo = 080
    /// </summary>
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public int LayoutArquivo;

    /// <summary>
    /// Posição 167 a 240 - Uso FEBRABAN = Brancos
    /// </summary>
    [FieldFixedLength(74)]
    [FieldAlign(AlignMode.Right, ' ')]
    public string Brancos3;


}
