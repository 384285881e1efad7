/*
 * Supplies one bank's fixed code tables for 400-position collection files by overriding four table
 * methods of TabelasDoBanco. OcorrenciaBancarias turns a return occurrence code into a slip
 * status, stored as the int that To<int>() yields for a StatusDeBoletoEnum member. Three of its 25
 * entries also nest rejection motives that refine the reason. ObterEspeciesDeDocumentos and
 * ObterSiglaEspeciesDeDocumentos give a name and an abbreviation for the same document-type keys,
 * and ObterAcoesDaRemessa names the actions an outgoing remittance may request. The class declares
 * no fields, so its methods share no state and can be called in any order.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoRibeiraoPreto.Cnab400
{
    /// <summary>
    /// Lookup tables for this bank's 400-position files. Every method builds a new collection on
    /// each call, so a caller may change what it gets back without affecting later calls.
    /// </summary>
    public class TabelasDoBancoRibeiraoPreto400 : TabelasDoBanco
    {
        /// <summary>
        /// Return (retorno) occurrence codes mapped to payment-slip statuses. Codes are
        /// two-character strings, so look them up by exact text: "3" or a trimmed "03" read as the
        /// number 3 will not match "03".
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // The list keeps this insertion order, which follows the code sequence. A caller that
            // takes the first match by Codigo depends on each code appearing once.
            var list = new List<OcorrenciaBancaria>();

            // Codes "01" and "02" both map to Confirmado, so either one moves a slip to the same
            // status.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "01",
                Descricao = "Confirma Entrada Titulo na CIP",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            });

            // Motive codes only mean something inside the Motivos list of the entry that holds
            // them, because the same motive code appears under "03", "15" and "16" with different
            // text. Motive "05" under "03" is an invalid due date, while under "15" it is a
            // write-off request for a slip already written off or settled. Motive "20" under "03"
            // is a non-numeric IOF value, but under "16" it is an empty free field. Find the
            // occurrence by Codigo first, then search only its own Motivos for the motive code
            // read from the same record.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "02",
                Descricao = "Entrada Confirmada",
                StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
            });

            // Only "03", "15" and "16" carry Motivos. The other entries leave Motivos at whatever
            // default OcorrenciaBancaria gives it.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "03",
                Descricao = "Entrada Rejeitada",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>()
                {
                    new OcorrenciaBancariaMotivo() {Codigo = "03", Descricao = "CEP INVÁLIDO - NÃO TEMOS COBRADOR - COBRADOR NÃO LOCALIZADO                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "04", Descricao = "SIGLA DO ESTADO INVÁLIDA                                                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "05", Descricao = "DATA DE VENCIMENTO INVÁLIDA OU FORA DO PRAZO MÍNIMO                                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "06", Descricao = "CÓDIGO DO BANCO INVÁLIDO                                                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "08", Descricao = "NOME DO SACADOR NÃO INFORMADO                                                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "10", Descricao = "LOGRADOURO NÃO INFORMADO                                                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "14", Descricao = "REGISTRO EM DUPLICIDADE                                                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "19", Descricao = "DATA DE DESCONTO INVÁLIDA OU MAIOR QUE A DATA DE VENCIMENTO                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "20", Descricao = "VALOR DE IOF NÃO NUMÉRICO                                                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "21", Descricao = "MOVIMENTO PARA TÍTULO NÃO CADASTRADO NO SISTEMA                                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "22", Descricao = "VALOR DE DESCONTO + ABATIMENTO MAIOR QUE O VALOR DO TÍTULO                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "25", Descricao = "CNPJ OU CPF DO SACADO INVÁLIDO (ACEITO COM RESTRIÇÕES)                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "26", Descricao = "ESPÉCIE DE DOCUMENTO INVÁLIDA                                                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "27", Descricao = "DATA DE EMISSÃO DO TÍTULO INVÁLIDA                                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "28", Descricao = "SEU NÚMERO NÃO INFORMADO                                                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "29", Descricao = "CEP É IGUAL A ESPAÇO OU ZEROS; OU NÃO NUMÉRICO                                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "30", Descricao = "VALOR DO TÍTULO NÃO NUMÉRICO OU INVÁLIDO                                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "36", Descricao = "VALOR DE PERMANÊNCIA (MORA) NÃO NUMÉRICO                                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "37", Descricao = "VALOR DE PERMANÊNCIA INCONSISTENTE, POIS, DENTRO DE UM MÊS, SERÁ MAIOR QUE OVALOR DO TÍTULo                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "38", Descricao = "VALOR DE DESCONTO/ABATIMENTO NÃO NUMÉRICO OU INVÁLIDO                                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "39", Descricao = "VALOR DE ABATIMENTO NÃO NUMÉRICO                                                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "42", Descricao = "TÍTULO JÁ EXISTENTE EM NOSSOS REGISTROS. NOSSO NÚMERO NÃO ACEITO                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "43", Descricao = "TÍTULO ENVIADO EM DUPLICIDADE NESSE MOVIMENTO                                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "44", Descricao = "TÍTULO ZERADO OU EM BRANCO; OU NÃO NUMÉRICO NA REMESSA                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "46", Descricao = "TÍTULO ENVIADO FORA DA FAIXA DE NOSSO NÚMERO, ESTIPULADA PARA O CLIENTE                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "51", Descricao = "TIPO/NÚMERO DE INSCRIÇÃO SACADOR/AVALISTA INVÁLIDO                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "52", Descricao = "SACADOR/AVALISTA NÃO INFORMADO                                                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "53", Descricao = "PRAZO DE VENCIMENTO DO TÍTULO EXCEDE AO DA CONTRATAÇÃO                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "54", Descricao = "BANCO INFORMADO NÃO É NOSSO CORRESPONDENTE 140-142                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "55", Descricao = "BANCO CORRESPONDENTE INFORMADO NÃO COBRA ESTE CEP OU NÃO POSSUI FAIXAS DE CEP CADASTRADAS                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "56", Descricao = "NOSSO NÚMERO NO CORRESPONDENTE NÃO FOI INFORMADO                                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "57", Descricao = "REMESSA CONTENDO DUAS INSTRUÇÕES INCOMPATÍVEIS – NÃO PROTESTAR E DIAS DEPROTESTO OU PRAZO PARA PROTESTO INVÁLIDO", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "58", Descricao = "ENTRADAS REJEITADAS – REPROVADO NO REPRESAMENTO PARA ANÁLISE                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "60", Descricao = "CNPJ/CPF DO SACADO INVÁLIDO – TÍTULO RECUSADO                                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "87", Descricao = "EXCEDE PRAZO MÁXIMO ENTRE EMISSÃO E VENCIMENTO                                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "AA", Descricao = "SERVIÇO DE COBRANÇA INVÁLIDO                                                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "AB", Descricao = "SERVIÇO DE 0 OU 5 E BANCO COBRADOR <> ZEROS                                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "AE", Descricao = "TÍTULO NÃO POSSUI ABATIMENTO                                                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "AI", Descricao = "NOSSA CARTEIRA INVÁLIDA                                                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "AJ", Descricao = "MODALIDADE COM BANCOS CORRESPONDENTES INVÁLIDA                                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "AL", Descricao = "SACADO IMPEDIDO DE ENTRAR NESTA COBRANÇA                                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "AU", Descricao = "DATA DA OCORRÊNCIA INVÁLIDA                                                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "AV", Descricao = "VALOR DA TARIFA DE COBRANÇA INVÁLIDA                                                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "AX", Descricao = "TÍTULO EM PAGAMENTO PARCIAL                                                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "BC", Descricao = "ANÁLISE GERENCIAL-SACADO INVÁLIDO P/OPERAÇÃO CRED.                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "BD", Descricao = "ANÁLISE GERENCIAL-SACADO INADIMPLENTE.                                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "BE", Descricao = "ANÁLISE GERENCIAL-SACADO DIFERE DO EXIGIDO                                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "BF", Descricao = "ANÁLISE GERENCIAL-VENCTO EXCEDE VENCTO DA OPCRED                                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "BG", Descricao = "ANÁLISE GERENCIAL-SACADO COM BAIXA LIQUIDEZ                                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "BH", Descricao = "ANÁLISE GERENCIAL-SACADO EXCEDE CONCENTRAÇÃO                                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "CC", Descricao = "VALOR DE IOF INCOMPATÍVEL COM A ESPÉCIE DOCUMENTO                                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "CD", Descricao = "EFETIVAÇÃO DE PROTESTO SEM AGENDA VÁLIDA                                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "CE", Descricao = "TÍTULO NÃO ACEITO - PESSOA FÍSICA                                                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "CF", Descricao = "EXCEDE PRAZO MAX DA ENTRADA AO VENCIMENTO                                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "CG", Descricao = "TÍTULO NÃO ACEITO - POR ANÁLISE GERENCIAL                                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "CH", Descricao = "TÍTULO EM ESPERA - EM ANÁLISE PELO BANCO                                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "CJ", Descricao = "ANÁLISE GERENCIAL-VENCTO DO TITULO ABAIXO PRZCURTO                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "CK", Descricao = "ANÁLISE GERENCIAL-VENCTO DO TITULO ABAIXO PRZLONGO                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "CS", Descricao = "TITULO REJEITADO PELA CHECAGEM DE DUPLICATAS                                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "DA", Descricao = "ANÁLISE GERENCIAL – ENTRADA DE TÍTULO DESCONTADO COM LIMITE CANCELADO                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "DB", Descricao = "ANÁLISE GERENCIAL – ENTRADA DE TÍTULO DESCONTADO COM LIMITE VENCIDO                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "DC", Descricao = "ANÁLISE GERENCIAL - CEDENTE COM LIMITE CANCELADO                                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "DD", Descricao = "ANÁLISE GERENCIAL – CEDENTE É SACADO E TEVE SEU LIMITE CANCELADO                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "DE", Descricao = "ANÁLISE GERENCIAL - APONTAMENTO NO SERASA                                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "DG", Descricao = "ENDEREÇO SACADOR/AVALISTA NÃO INFORMADO                                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "DH", Descricao = "CEP DO SACADOR/AVALISTA NÃO INFORMADO                                                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "DI", Descricao = "CIDADE DO SACADOR/AVALISTA NÃO INFORMADO                                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "DJ", Descricao = "ESTADO DO SACADOR/AVALISTA INVÁLIDO OU N INFORMADO                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "DM", Descricao = "CLIENTE SEM CÓDIGO DE FLASH CADASTRADO NO COBRADOR                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "DN", Descricao = "TÍTULO DESCONTADO COM PRAZO ZERO- RECUSADO                                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "DP", Descricao = "DATA DEREFERÊNCIA MENOR QUE DATA DE EMISSÃO DO TÍTULO                                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "DT", Descricao = "NOSSO NUMERO DO CORRESP NÃO DEVE SER INFORMADO                                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "EB", Descricao = "HSBC NÃO ACEITA ENDEREÇO SACADO COM MAIS DE 38 CARACTERES                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "G1", Descricao = "ENDEREÇO DO SACADOR INCOMPLETO ( LEI 12.039)                                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "G2", Descricao = "SACADOR IMPEDIDO DE MOVIMENTAR                                                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "G3", Descricao = "CONCENTRAÇÃO DE CEP NÃO PERMITIDA                                                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "G4", Descricao = "VALOR DO TÍTULO NÃO PERMITIDO                                                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "HA", Descricao = "SERVIÇO E MODALIDADE INCOMPATÍVEIS                                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "HB", Descricao = "INCONSISTÊNCIAS ENTRE REGISTROS TÍTULO E SACADOR                                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "HC", Descricao = "OCORRÊNCIA NÃO DISPONÍVEL                                                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "HD", Descricao = "TÍTULO COM ACEITE                                                                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "HF", Descricao = "BAIXA LIQUIDEZ  DO SACADO                                                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "HG", Descricao = "SACADO INFORMOU QUE NÃO PAGA BOLETOS                                                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "HH", Descricao = "SACADO NÃO CONFIRMOU A NOTA FISCAL                                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "HI", Descricao = "CHECAGEM PRÉVIA NÃO EFETUADA                                                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "HJ", Descricao = "SACADO DESCONHECE COMPRA E NOTA FISCAL                                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "HK", Descricao = "COMPRA E NOTA FISCAL CANCELADAS PELO SACADO                                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "HL", Descricao = "CONCENTRAÇÃO ALÉM DO PERMITIDO P/ÁREA DE CRÉDITO                                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "HM", Descricao = "VENCIMENTO ACIMA DO PERMITIDO P/ÁREA DE CRÉDITO                                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "HN", Descricao = "EXCEDE O PRAZO LIMITE DA OPERAÇÃO                                                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "IX", Descricao = "TÍTULO DE CARTÃO DE CRÉDITO NÃO ACEITA INSTRUÇÕES                                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "JB", Descricao = "TÍTULO DE CARTÃO DE CRÉDITO INVÁLIDO PARA O PRODUTO                                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "JC", Descricao = "PRODUTO SOMENTE PARA CARTÃO DE CRÉDITO                                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "JH", Descricao = "CB DIRETA COM OPERAÇÃO DE DESCONTO AUTOMÁTICO                                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "JI", Descricao = "ESPÉCIE DE DOCUMENTO INCOMPATÍVEL PARA PRODUTO DE CARTÃO DE CRÉDITO                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "JK", Descricao = "PRODUTO NÃO PERMITE ALTERAR VALOR E VENCIMENTO                                                                   ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "JQ", Descricao = "TÍTULO EM CORRESPONDENTE – ALTERAÇÃO NÃO PERMITIDA                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "JS", Descricao = "TÍTULO POSSUI DESC/ABATIM/MORA/MULTA                                                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "JT", Descricao = "TÍTULO POSSUI AGENDA                                                                                             ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "KC", Descricao = "TÍTULO JÁ SUSTADO                                                                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "KD", Descricao = "SERVIÇO DE COBRANÇA NÃO PERMITIDO PARA CARTEIRA                                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "KE", Descricao = "TÍTULO POSSUI CARACTERES NÃO PERMITIDOS                                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "ZQ", Descricao = "SEM INFORMAÇÃO DA NOTA FISCAL ELETRÔNICA                                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "ZR", Descricao = "CHAVE DE ACESSO NF REJEITADA                                                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "ZS", Descricao = "CHAVE DE ACESSO NF DUPLICADA                                                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "ZT", Descricao = "QUANTIDADE NF EXCEDE A QUANTIDADE PERMITIDA (30)                                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "ZU", Descricao = "CHAVE DE ACESSO NF INVÁLIDA                                                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                },
            });

            // Entries marked NaoAlterar confirm a change without moving the slip to a new status.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "05",
                Descricao = "Campo Livre Alterado        ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });

            // Normal settlement ("06") maps to Baixado. Settlement at the notary's office ("08")
            // has its own status, BaixaEmCartorio.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "06",
                Descricao = "Liquidação Normal           ",
                StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
            });

            // Code "07" has no entry, so the list jumps from "06" to "08". This is the only entry
            // that yields BaixaEmCartorio, and "06" is the only one that yields Baixado, so code
            // that treats any settlement as paid must accept both statuses. Code "23" (sent to the
            // notary's office) does not produce BaixaEmCartorio, and "43" (written off after
            // protest) gives Cancelado. As with every entry from "05" to "14", the Descricao is
            // padded with trailing spaces to 28 characters, so trim it before showing or comparing
            // it.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "08",
                Descricao = "Liquidação Em Cartório      ",
                StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>()
            });

            // Automatic write-off ("09") and write-off after settlement ("10") both map to
            // Cancelado, not Baixado.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "09",
                Descricao = "Baixa Automática            ",
                StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
            });

            // This is the second of the write-off codes that map to Cancelado; "43" is the third
            // and last entry with that status. The wording says the slip was written off because
            // it was settled, yet the status is not Baixado, so a caller that applies "06" and
            // then "10" in order ends with Cancelado. Return code "10" is unrelated to remittance
            // action "10" in ObterAcoesDaRemessa, which asks the bank not to protest. Code "11"
            // has no entry, so the next entry is "12".
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "10",
                Descricao = "Baixa por ter sido liquidado",
                StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
            });

            // "12" is one of nine entries that map to NaoAlterar: "05", "12", "13", "14", "19",
            // "20", "22", "23" and "24". Its text, which confirms a rebate, matches remittance
            // action "04", "Concessão de Abatimento", in ObterAcoesDaRemessa. The numbers differ,
            // though, so a return code cannot be found by reusing the remittance code. NaoAlterar
            // still comes back through To<int>() like every other status, so it is a value a
            // caller compares against, not a missing one.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "12",
                Descricao = "Confirma Abatimento         ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });

            // "13" confirms that a rebate was cancelled and keeps the current status. Its wording
            // matches remittance action "05", "Cancelamento de Abatimento", while the return code
            // is one higher. A rebate request that the bank refuses does not come through here. It
            // arrives as "16" with a motive such as "AE" (the slip has no rebate) or "38" (the
            // rebate is non-numeric or larger than value plus permanência plus fine), and that
            // entry maps to Rejeitado instead of NaoAlterar.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "13",
                Descricao = "Abatimento Cancelado        ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });

            // "14" confirms a due-date change and maps to NaoAlterar, so the status taken from
            // this table does not change when a date moves. Its wording matches remittance action
            // "06", "Alteração de Vencimento". A refused due-date change arrives as "16" with
            // motive "04" (non-numeric or invalid date) or "05" (date outside the minimum term).
            // This is the last entry of the 28-character padded group. The next entry, "15", has a
            // Descricao with no trailing spaces, so padding is not uniform across the list.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "14",
                Descricao = "Vencimento Alterado         ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });

            // Rejected write-off requests. Each motive names why the write-off failed, such as a
            // slip already written off or not registered.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "15",
                Descricao = "Baixa Rejeitada",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>()
                {
                    new OcorrenciaBancariaMotivo() {Codigo = "05", Descricao = "SOLICITAÇÃO DE BAIXA PARA TÍTULO JÁ BAIXADO OU LIQUIDADO  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "06", Descricao = "SOLICITAÇÃO DE BAIXA PARA TÍTULO NÃO REGISTRADO NO SISTEMA", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "08", Descricao = "SOLICITAÇÃO DE BAIXA PARA TÍTULO EM FLOAT                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                },
            });

            // Rejected instructions. The motives cover changes refused because of the slip's
            // current state, such as being at the notary's office, already written off or
            // transferred.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "16",
                Descricao = "Instrução Rejeitada",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
                Motivos = new List<OcorrenciaBancariaMotivo>()
                {
                    new OcorrenciaBancariaMotivo() {Codigo = "04", Descricao = "DATA DE VENCIMENTO NÃO NUMÉRICA OU INVÁLIDA                                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "05", Descricao = "DATA DE VENCIMENTO INVÁLIDA OU FORA DO PRAZO MÍNIMO                                                              ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "14", Descricao = "REGISTRO EM DUPLICIDADE                                                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "19", Descricao = "DATA DE DESCONTO INVÁLIDA OU MAIOR QUE A DATA DE VENCIMENTO                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "20", Descricao = "CAMPO LIVRE NÃO INFORMADO                                                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "21", Descricao = "TÍTULO NÃO REGISTRADO NO SISTEMA                                                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "22", Descricao = "TÍTULO BAIXADO OU LIQUIDADO                                                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "26", Descricao = "ESPÉCIE DE DOCUMENTO INVÁLIDA                                                                                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "27", Descricao = "INSTRUÇÃO NÃO ACEITA, POR NÃO TER SIDO EMITIDA ORDEM DE PROTESTO AO CARTÓRIO                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "28", Descricao = "TÍTULO TEM INSTRUÇÃO DE CARTÓRIO ATIVA                                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "29", Descricao = "TÍTULO NÃO TEM INSTRUÇÃO DE CARTEIRA ATIVA                                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "30", Descricao = "EXISTE INSTRUÇÃO DE NÃO PROTESTAR, ATIVA PARA O TÍTULO                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "36", Descricao = "VALOR DE PERMANÊNCIA (MORA) NÃO NUMÉRICO                                                                         ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "37", Descricao = "TÍTULO DESCONTADO – INSTRUÇÃO NÃO PERMITIDA PARA A CARTEIRA                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "38", Descricao = "VALOR DO ABATIMENTO NÃO NUMÉRICO OU MAIOR QUE A SOMA DO VALOR DO TÍTULO + PERMANÊNCIA + MULTA                    ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "39", Descricao = "TÍTULO EM CARTÓRIO                                                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "40", Descricao = "INSTRUÇÃO RECUSADA – REPROVADO NO REPRESAMENTO PARA ANÁLISE                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "44", Descricao = "TÍTULO ZERADO OU EM BRANCO; OU NÃO NUMÉRICO NA REMESSA                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "51", Descricao = "TIPO/NÚMERO DE INSCRIÇÃO SACADOR/AVALISTA INVÁLIDO                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "53", Descricao = "PRAZO DE VENCIMENTO DO TÍTULO EXCEDE AO DA CONTRATAÇÃO                                                           ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "57", Descricao = "REMESSA CONTENDO DUAS INSTRUÇÕES INCOMPATÍVEIS – NÃO PROTESTAR E DIAS DE PROTESTO OU PRAZO PARA PROTESTO INVÁLIDO", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "AA", Descricao = "SERVIÇO DE COBRANÇA INVÁLIDO                                                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "AE", Descricao = "TÍTULO NÃO POSSUI ABATIMENTO                                                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "AG", Descricao = "MOVIMENTO NÃO PERMITIDO – TÍTULO À VISTA OU CONTRA APRESENTAÇÃO                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "AH", Descricao = "CANCELAMENTO DE VALORES INVÁLIDOS                                                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "AI", Descricao = "NOSSA CARTEIRA INVÁLIDA                                                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "AK", Descricao = "TÍTULO PERTENCE A OUTRO CLIENTE                                                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "AU", Descricao = "DATA DA OCORRÊNCIA INVÁLIDA                                                                                      ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "AY", Descricao = "TÍTULO DEVE ESTAR EM ABERTO E VENCIDO PARA ACATAR PROTESTO                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "BA", Descricao = "BANCO CORRESPONDENTE RECEBEDOR NÃO É O COBRADOR ATUAL                                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "BB", Descricao = "TÍTULO DEVE ESTAR EM CARTÓRIO PARA BAIXAR                                                                        ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "CB", Descricao = "TÍTULO POSSUI PROTESTO EFETUADO/A EFETIVAR HOJE                                                                  ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "CT", Descricao = "TÍTULO JÁ BAIXADO                                                                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "CW", Descricao = "TÍTULO JÁ TRANSFERIDO                                                                                            ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "DO", Descricao = "TÍTULO EM PREJUÍZO                                                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "IX", Descricao = "TÍTULO DE CARTÃO DE CRÉDITO NÃO ACEITA INSTRUÇÕES                                                                ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "JK", Descricao = "PRODUTO NÃO PERMITE ALTERAÇÃO DE VALOR DE TÍTULO                                                                 ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "JQ", Descricao = "TÍTULO EM CORRESPONDENTE – NÃO ALTERAR VALOR                                                                     ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "JS", Descricao = "TÍTULO POSSUI DESCONTOS/ABTO/MORA/MULTA                                                                          ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "JT", Descricao = "TÍTULO POSSUI AGENDA DE PROTESTO/DEVOLUÇÃO                                                                       ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                    new OcorrenciaBancariaMotivo() {Codigo = "99", Descricao = "OCORRÊNCIA DESCONHECIDA NA REMESSA                                                                               ", StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()},
                },
            });

            // Protest, suspension and number-change confirmations keep the slip's current status.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "19",
                Descricao = "Confirma Recebimento de Ordem de Protesto                  ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });

            // "20" confirms an order to suspend a protest and keeps the current status. Its
            // wording matches remittance action "18", "Sustar Protesto", which shows that return
            // and remittance numbers follow no fixed offset. Code "21" is skipped, so the next
            // entry is "22". From "19" through "99", every Descricao is padded with trailing
            // spaces to one shared width, so trim it before comparing it with unpadded text such
            // as the "15" or "16" descriptions.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "20",
                Descricao = "Confirma Recebimento de Ordem de Sustação                  ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });

            // "22" confirms that the client's own number (seu número) changed, and it maps to
            // NaoAlterar. By wording it pairs with remittance action "08", "Alteração de seu
            // Número". The comment above names protest, suspension and number-change
            // confirmations, but "23" and "24" below also keep the status. The run of NaoAlterar
            // therefore covers all five codes present from "19" to "24": "19", "20", "22", "23"
            // and "24".
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "22",
                Descricao = "Seu número alterado                                        ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });

            // "23" reports that the slip was sent to the notary's office, yet it keeps the current
            // status. Only "08" gives BaixaEmCartorio, and that code means settlement there, not
            // dispatch. A slip that goes this way and is later protested reaches "43", which maps
            // to Cancelado. While the slip is at the notary's office, an instruction for it can
            // come back as "16" with motive "39". A write-off that needs the slip to be there can
            // come back with motive "BB".
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "23",
                Descricao = "Título enviado para cartório                               ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });

            // "24" confirms an order not to protest and maps to NaoAlterar. Its wording matches
            // remittance action "10", "Pedido de Não Protestar". If that order conflicts with
            // protest days in the same remittance, the slip comes back as "03" or "16" with motive
            // "57" instead, and both of those entries map to Rejeitado. Codes "25" to "27" have no
            // entry, so the next one is the fee notice "28".
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "24",
                Descricao = "Confirma recebimento de ordem de não protestar             ",
                StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
            });

            // Codes "28", "40", "96", "97", "98" and "99" are fee and cost notices. They map
            // to Rejeitado.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "28",
                Descricao = "Débito de Tarifas/Custas – Correspondentes                 ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            });

            // "40" is a fee notice, not a rejected entry, even though it maps to Rejeitado like
            // the other fee codes. The same number is also motive "40" inside the "16" Motivos,
            // where it means an instruction refused in the review hold. The two never collide as
            // long as motive codes are looked up only within their parent entry. Codes "41" and
            // "42" have no entry, so a return record carrying either finds nothing in this list.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "40",
                Descricao = "Tarifa de Entrada (debitada na Liquidação)                 ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            });

            // "43" sits between the fee notices but is not one of them. It reports a write-off
            // after protest and maps to Cancelado, which makes "09", "10" and "43" the only three
            // Cancelado entries. Its Descricao says the slip was written off, yet the status is
            // not Baixado. Motive "43" under "03" (a slip sent twice in one remittance) is
            // unrelated to this code. Codes "44" to "95" have no entry.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "43",
                Descricao = "Baixado por ter sido protestado                            ",
                StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
            });

            // "96" opens a run of four fee notices, "96" to "99", each about fees from the
            // previous month, and all four map to Rejeitado. These entries set only Codigo,
            // Descricao and StatusTitulo, the same properties as the protest and change
            // confirmations. Nothing in the object marks them as fees, so the code itself is the
            // only thing in this table that tells a fee line apart from a real rejection such as
            // "03".
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "96",
                Descricao = "Tarifa Sobre Instruções – Mês anterior                     ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            });

            // "97" covers fees on write-offs from the previous month. Its Descricao uses an en
            // dash, not a hyphen, like the other fee notices, so a comparison with text typed
            // using a plain hyphen will not match. Case also varies within the run: "Mês Anterior"
            // here but "Mês anterior" in "96". A case-sensitive comparison of descriptions can
            // therefore treat the two as different wording even after trimming.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "97",
                Descricao = "Tarifa Sobre Baixas – Mês Anterior                         ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            });

            // "98" covers entry fees from the previous month. It is the month-end counterpart of
            // "40", which charges an entry fee at settlement, and both map to Rejeitado.
            // Remittance action codes stop at "47", so nothing in ObterAcoesDaRemessa shares a
            // number with "96" to "99". Because the list follows code order, these fee notices
            // come last, after every status-changing code.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "98",
                Descricao = "Tarifa Sobre Entradas – Mês Anterior                       ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            });

            // "99" is the last entry, so a scan in list order ends here. The same text "99" is
            // also the key of motive "OCORRÊNCIA DESCONHECIDA NA REMESSA" under "16" and of
            // document type "Outros" in ObterEspeciesDeDocumentos. Each table is separate, so a
            // code only has meaning inside the table it came from. This Descricao is the longest
            // in its group and has no trailing spaces; the shorter ones are padded to its width.
            list.Add(new OcorrenciaBancaria
            {
                Codigo = "99",
                Descricao = "Tarifa Sobre Instruções de Protesto/Sustação – Mês Anterior",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            });

            // Codes missing from this list (for example "04", "07", "11") have no entry, so a
            // lookup for them finds nothing.
            return list;
        }

        /// <summary>
        /// Document-type (espécie) codes mapped to names padded to 20 characters. The keys must
        /// stay the same set as in ObterSiglaEspeciesDeDocumentos so every type has an
        /// abbreviation.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // A repeated key in this collection initializer throws ArgumentException when the
            // method runs, not at compile time.
            return new Dictionary<string, string>()
            {
                { "01", "Duplicata Mercantil " },
                { "02", "Nota Promissória    " },
                { "03", "Cheque              " },
                { "04", "Letra de Câmbio     " },
                { "05", "Recibo              " },
                { "08", "Apólice de Seguro   " },
                { "12", "Duplicata de Serviço" },
                { "31", "Cartão de Crédito   " },
                { "99", "Outros              " }
            };
        }

        /// <summary>
        /// Abbreviations keyed by the same document-type codes as ObterEspeciesDeDocumentos. "99"
        /// has a three-letter abbreviation; the rest have two letters.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // This dictionary has the same nine keys as ObterEspeciesDeDocumentos, so one type
            // code gives both a name and an abbreviation. For example, "12" gives "Duplicata de
            // Serviço" and "DS", and "99" gives "Outros" and "OUT". Unlike those names, the
            // abbreviations carry no padding. Unlisted codes such as "06" or "10" are absent from
            // both dictionaries, so the indexer throws KeyNotFoundException and TryGetValue
            // returns false.
            return new Dictionary<string, string>
            {
                { "01", "DM"},
                { "02", "NP"},
                { "03", "CH"},
                { "04", "LC"},
                { "05", "RC"},
                { "08", "AS"},
                { "12", "DS"},
                { "31", "CC"},
                { "99", "OUT"},
            };
        }

        /// <summary>
        /// Actions a remittance file can request. These codes are separate from the return codes in
        /// OcorrenciaBancarias: "02" here requests a write-off, while return "02" confirms an
        /// entry. Do not look one up in the other.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Names are space-padded to a fixed width, so trim them before comparing. The codes
            // skip values ("03", "11" to "17", "19" to "46"), so only the listed ones are valid
            // keys.
            return new Dictionary<string, string>()
            {
                { "01", "Remessa                                " },
                { "02", "Pedido de Baixa                        " },
                { "04", "Concessão de Abatimento                " },
                { "05", "Cancelamento de Abatimento             " },
                { "06", "Alteração de Vencimento                " },
                { "07", "Alteração de Campo Livre               " },
                { "08", "Alteração de seu Número                " },
                { "09", "Protestar                              " },
                { "10", "Pedido de Não Protestar                " },
                { "18", "Sustar Protesto                        " },
                { "47", "Alteração do Valor Nominal do título   " }
            };
        }
    }
}
