/*
 * Maps the type-0 header line that opens the return file. It holds operation and service codes,
 * agency and account, company and bank names, the generation date and the return number, followed
 * by 275 blanks that fill the line to 400 characters. FileHelpers reads and writes the fields in
 * declaration order with no separators, so each width fixes where every later field starts.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400.Registros.Retorno
{
    using FileHelpers;
    using System;

    /// <summary>
    /// Offsets, counting from 1: Operacao is 2, LiteralRetorno 3–9, TipoDeServico 10–11, Agencia
    /// 27–30, Conta 33–37, NomeDaEmpresa 47–76, Banco 77–79, DataGeracao 95–100, NumeroRetorno
    /// 109–113, DataDeCredito 114–119 and SequencialRegistro 395–400. Operacao and TipoDeServico
    /// are parsed as int and DataGeracao with the ddMMyy pattern, so text that doesn't fit is a
    /// conversion error. DataDeCredito stays raw text. Unlike the detail classes, this record has
    /// no hidden Sequencia field.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoItauCob400HeaderRetorno
    {
        //--------------------------------
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";
        //--------------------------------  
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;
        //--------------------------------   
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno;
        //--------------------------------   
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;
        //--------------------------------   
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;
        //--------------------------------   
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        //--------------------------------   
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;
        //--------------------------------  
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        //--------------------------------  
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDigito;
        //--------------------------------   
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        //--------------------------------  
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;
        //--------------------------------  
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        //-------------------------------- 
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;
        //--------------------------------   
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;
        //--------------------------------  
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Densidade;
        //--------------------------------   
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UnidadeDensidade;
        //--------------------------------  
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRetorno;
        //--------------------------------  
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDeCredito;
        //--------------------------------  
        [FieldFixedLength(275)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        //--------------------------------  
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
        //--------------------------------
    }
}
