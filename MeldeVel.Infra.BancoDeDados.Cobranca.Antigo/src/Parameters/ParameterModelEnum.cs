namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Parameters
{
    /// <summary>
    /// The numbers do not follow the model order: Modelo10 is 9 and Modelo1A is 2. Keep the numbers
    /// as they are, because they are stored.
    /// </summary>
    public enum ParameterModelEnum
    {
        None = 0,
        /// <summary>
        /// Nota Fiscal, modelo 1
        /// </summary>
        Modelo1 = 1,
        /// <summary>
        /// Nota Fiscal, modelo 10
        /// </summary>
        Modelo10 = 9,
        /// <summary>
        /// Nota Fiscal, modelo 11
        /// </summary>
        Modelo11 = 10,
        /// <summary>
        /// Nota Fiscal, modelo 1, série 13
        /// </summary>
        Modelo13 = 11,
        /// <summary>
        /// Nota Fiscal, modelo 1, série 14
        /// </summary>
        Modelo14 = 12,
        /// <summary>
        /// Nota Fiscal, modelo 1, série 15
        /// </summary>
        Modelo15 = 13,
        /// <summary>
        /// Nota Fiscal, modelo 1, série 16
        /// </summary>
        Modelo16 = 14,
        /// <summary>
        /// Nota Fiscal, modelo 1, série 17
        /// </summary>
        Modelo17 = 15,
        /// <summary>
        /// Nota Fiscal, modelo 1, série 18
        /// </summary>
        Modelo18 = 16,
        /// <summary>
        /// Nota Fiscal, modelo 1, série 20
        /// </summary>
        Modelo20 = 17,
        /// <summary>
        /// Nota Fiscal, modelo 1, série 21
        /// </summary>
        Modelo21 = 18,
        /// <summary>
        /// Nota Fiscal, modelo 1, série 22
        /// </summary>
        Modelo22 = 19,
        /// <summary>
        /// Nota Fiscal, modelo 1A
        /// </summary>
        Modelo1A = 2,
        /// <summary>
        /// Nota Fiscal, modelo 1, série 25
        /// </summary>
        Modelo25 = 20,
        /// <summary>
        /// Nota Fiscal, modelo 13
        /// </summary>
        NotaFiscaldeServicos = 21,
        /// <summary>
        /// Nota Fiscal de Serviço (Florianópolis-SC)
        /// </summary>
        Nffs = 22,
        /// <summary>
        /// Recibo de Pagamento a Autonomo (São Paulo)
        /// </summary>
        Rpa = 23,
        /// <summary>
        /// Cupom fiscal
        /// </summary>
        Cf = 24,
        /// <summary>
        /// Nota Fiscal de Serviço de Salvador – BA
        /// ATENÇÃO: ESTA OPÇÃO SERÁ DESCONTINUADA!
        /// </summary>
        Nfss = 25,
        /// <summary>
        /// Recibo
        /// </summary>
        R = 26,
        /// <summary>
        /// Extrato de NF-e 
        /// </summary>
        Extr = 27,
        /// <summary>
        /// Fatura série única (Parceiro via PDV)
        /// </summary>
        Fat = 28,
        /// <summary>
        /// Nota Fiscal Fatura Eletrônica
        /// </summary>
        Modelo1F = 29,
        /// <summary>
        /// Nota Fiscal, modelo 2
        /// </summary>
        Modelo2 = 3,
        /// <summary>
        /// Nota Fiscal Fatura Eletrônica, modelo 1A
        /// </summary>
        Modelo1AF = 30,
        /// <summary>
        /// Nota Fiscal de Venda a Consumidor Eletrônica
        /// </summary>
        Modelo4F = 31,
        /// <summary>
        /// Nota Fiscal de Serviço de Transporte Eletrônica, modelo 7
        /// </summary>
        Modelo7F = 32,
        /// <summary>
        /// Nota Fiscal de Serviço de Transporte Eletrônica, modelo 9
        /// </summary>
        Modelo9 = 33,
        /// <summary>
        /// Conhecimento de Carga Eletrônico, modelo 21
        /// </summary>
        Modelo21F = 34,
        /// <summary>
        /// Conhecimento de Transporte de Passageiro Eletrônico
        /// </summary>
        Modelo22F = 35,
        /// <summary>
        /// Nota Fiscal/Conta de Energia Elétrica, modelo 24
        /// </summary>
        Modelo24 = 36,
        /// <summary>
        /// Outra NFe, modelo 55
        /// </summary>
        Outra = 37,
        /// <summary>
        /// Sem Nota Fiscal
        /// </summary>
        Nada = 38,
        /// <summary>
        /// Nota Fiscal Eletrônica 
        /// </summary>
        NFe = 39,
        /// <summary>
        /// Nota Fiscal, modelo 2A
        /// </summary>
        Modelo2A = 4,
        /// <summary>
        /// Mista, série 20 ou 21 CFOP 5929, 6929
        /// </summary>
        Mista = 40,
        /// <summary>
        /// Fora, série 20,21 ou 21 CFOP 5929, 6929
        /// </summary>
        Fora = 41,
        /// <summary>
        /// Calculo do ICMS conf. ao modelo 26
        /// </summary>
        Modelo26 = 42,
        /// <summary>
        /// Calculo do ICMS conf. ao modelo 27
        /// </summary>
        Modelo27 = 43,
        /// <summary>
        /// Conhecimento de Transporte Eletrônico – CT-e 
        /// </summary>
        ModeloCte = 44,
        /// <summary>
        /// Conhecimento de Transporte Eletrônico – CT-e
        /// </summary>
        Modelo57 = 45,
        /// <summary>
        /// Nota Fiscal de Serviço - Eletrônica
        /// </summary>
        NFSe = 46,
        /// <summary>
        /// Cupom Fiscal, modelo 1B
        /// </summary>
        Modelo1B = 47,
        /// <summary>
        /// Documento Fiscal Auxiliar de Venda Direta, modelo 2E
        /// </summary>
        Modelo2E = 48,
        /// <summary>
        /// Emissão de Cupom – Programa Nota Legal, redução Z, modelo 8B
        /// </summary>
        Modelo8B = 49,
        /// <summary>
        /// Nota Fiscal, modelo 4
        /// </summary>
        Modelo4 = 5,
        /// <summary>
        /// Nota Fiscal De Ligação De Telecomunicação Eletrônica, Modelo 23
        /// </summary>
        Modelo23 = 50,
        /// <summary>
        /// CTe contendo Outros Serviços (OS) – Transporte por Empresas Ferroviárias de Carga eModelo 28
        /// </summary>
        Modelo28 = 51,
        /// <summary>
        /// CTe contendo Outros Serviços (OS) – Transporte Multimodal de Carga, Modelo 29
        /// </summary>
        Modelo29 = 52,
        /// <summary>
        /// Despacho de Transporte de Cargas
        /// </summary>
        ModeloD1 = 53,
        /// <summary>
        /// Nota Fiscal, modelo 6
        /// </summary>
        Modelo6 = 6,
        /// <summary>
        /// Nota Fiscal de Serviço de Transporte, modelo 7
        /// </summary>
        Modelo7 = 7,
        /// <summary>
        /// Nota Fiscal de Serviço de Telecomunicação, modelo 8
        /// </summary>
        Modelo8 = 8,
    }
}
