/*
 * Supplies the fixed lookup tables that this bank layout exposes through overrides of
 * TabelasDoBanco: return-file occurrence codes with their rejection reasons, document species
 * names and abbreviations, and remittance action names. Each method builds a new collection from
 * literals on every call and returns it, so no state is shared between calls or instances, and a
 * caller may change what it receives without affecting anyone else. Each occurrence entry carries
 * a two-character code, a description and a title status produced by To<int>(). Three occurrences
 * nest their own lists of reasons. The two species tables use the same key set, so one code
 * resolves in either.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnba400
{
    /// <summary>
    /// The class has no fields; all of its behavior lives in the four overrides, so any two
    /// instances return equal tables. Every table is keyed by a string code in which leading zeros
    /// matter: a value read from a file as the number 1 matches nothing until it is formatted back
    /// to "01". Because the class is internal, it can only be constructed inside this assembly.
    /// </summary>
    internal class TabelasDoBancoAbc400 : TabelasDoBanco
    {
        /// <summary>
        /// Builds the table that maps each return occurrence code to its description and resulting
        /// title status. Some occurrences also list reasons. The result is a List, not a
        /// dictionary, so nothing rejects a repeated Codigo. Today every top-level code is
        /// distinct, from "01" through "99" with gaps. Any search over the list must compare the
        /// whole two-character string, and adding an occurrence means writing a new
        /// OcorrenciaBancaria literal here.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // Statuses are assigned as follows. 01 and 02 give Confirmado. 06 gives Baixado. 08
            // gives BaixaEmCartorio. 09, 10 and 43 give Cancelado. 05, 12, 13, 14, 19, 20, 22, 23
            // and 24 give NaoAlterar. 03, 15 and 16 give Rejeitado and carry Motivos. 28, 40, 96,
            // 97, 98 and 99 also give Rejeitado but have no Motivos assigned. A reader therefore
            // cannot treat Rejeitado as meaning that reasons are present.
            var listaRetorno = new List<OcorrenciaBancaria>
            {
                #region Movimento do Retorno

                new OcorrenciaBancaria
                {
                    // Descriptions are stored exactly as written. Many carry trailing spaces, such
                    // as "Campo Livre Alterado        " and "Liquidação Normal           ", while
                    // others, like this one, carry none. Any equality test or display of Descricao
                    // sees that padding unless it trims first.
                    Codigo = "01",
                    Descricao = "Confirma Entrada Titulo na CIP",
                    StatusTitulo =
                        StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "02",
                    Descricao = "Entrada Confirmada",
                    StatusTitulo =
                        StatusDeBoletoEnum.Confirmado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "03",
                    Descricao = "Entrada Rejeitada",
                    StatusTitulo =
                        StatusDeBoletoEnum.Rejeitado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new OcorrenciaBancariaMotivo
                        {
                            // Reason codes here mix digits and letters, for example "03", "AA",
                            // "G1" and "ZU", so they must stay strings and cannot be parsed as
                            // numbers. Every reason in this list repeats the parent's Rejeitado
                            // status. Codes are unique within this list, but the same code means
                            // something else under occurrence 16. For example, "20" here is a
                            // non-numeric IOF value, while under 16 it is an empty free field. A
                            // reason code is therefore only meaningful together with its parent
                            // occurrence code. Descriptions are padded to a shared width, except
                            // reason 57, which fills the width without padding.
                            Codigo = "03",
                            Descricao = "CEP INVÁLIDO - NÃO TEMOS COBRADOR - COBRADOR NÃO LOCALIZADO                                                      ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "04",
                            Descricao = "SIGLA DO ESTADO INVÁLIDA                                                                                         ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "05",
                            Descricao = "DATA DE VENCIMENTO INVÁLIDA OU FORA DO PRAZO MÍNIMO                                                              ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "06",
                            Descricao = "CÓDIGO DO BANCO INVÁLIDO                                                                                         ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "08",
                            Descricao = "NOME DO SACADOR NÃO INFORMADO                                                                                    ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "10",
                            Descricao = "LOGRADOURO NÃO INFORMADO                                                                                         ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "19",
                            Descricao = "DATA DE DESCONTO INVÁLIDA OU MAIOR QUE A DATA DE VENCIMENTO                                                      ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "20",
                            Descricao = "VALOR DE IOF NÃO NUMÉRICO                                                                                        ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "21",
                            Descricao = "MOVIMENTO PARA TÍTULO NÃO CADASTRADO NO SISTEMA                                                                  ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "22",
                            Descricao = "VALOR DE DESCONTO + ABATIMENTO MAIOR QUE O VALOR DO TÍTULO                                                       ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "25",
                            Descricao = "CNPJ OU CPF DO SACADO INVÁLIDO (ACEITO COM RESTRIÇÕES)                                                           ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "26",
                            Descricao = "ESPÉCIE DE DOCUMENTO INVÁLIDA                                                                                    ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "27",
                            Descricao = "DATA DE EMISSÃO DO TÍTULO INVÁLIDA                                                                               ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "28",
                            Descricao = "SEU NÚMERO NÃO INFORMADO                                                                                         ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "29",
                            Descricao = "CEP É IGUAL A ESPAÇO OU ZEROS; OU NÃO NUMÉRICO                                                                   ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "30",
                            Descricao = "VALOR DO TÍTULO NÃO NUMÉRICO OU INVÁLIDO                                                                         ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "36",
                            Descricao = "VALOR DE PERMANÊNCIA (MORA) NÃO NUMÉRICO                                                                         ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "37",
                            Descricao = "VALOR DE PERMANÊNCIA INCONSISTENTE, POIS, DENTRO DE UM MÊS, SERÁ MAIOR QUE OVALOR DO TÍTULo                      ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "38",
                            Descricao = "VALOR DE DESCONTO/ABATIMENTO NÃO NUMÉRICO OU INVÁLIDO                                                            ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "39",
                            Descricao = "VALOR DE ABATIMENTO NÃO NUMÉRICO                                                                                 ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "42",
                            Descricao = "TÍTULO JÁ EXISTENTE EM NOSSOS REGISTROS. NOSSO NÚMERO NÃO ACEITO                                                 ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "43",
                            Descricao = "TÍTULO ENVIADO EM DUPLICIDADE NESSE MOVIMENTO                                                                    ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "44",
                            Descricao = "TÍTULO ZERADO OU EM BRANCO; OU NÃO NUMÉRICO NA REMESSA                                                           ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "46",
                            Descricao = "TÍTULO ENVIADO FORA DA FAIXA DE NOSSO NÚMERO, ESTIPULADA PARA O CLIENTE                                          ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "51",
                            Descricao = "TIPO/NÚMERO DE INSCRIÇÃO SACADOR/AVALISTA INVÁLIDO                                                               ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "52",
                            Descricao = "SACADOR/AVALISTA NÃO INFORMADO                                                                                   ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "53",
                            Descricao = "PRAZO DE VENCIMENTO DO TÍTULO EXCEDE AO DA CONTRATAÇÃO                                                           ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "54",
                            Descricao = "BANCO INFORMADO NÃO É NOSSO CORRESPONDENTE 140-142                                                               ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "55",
                            Descricao = "BANCO CORRESPONDENTE INFORMADO NÃO COBRA ESTE CEP OU NÃO POSSUI FAIXAS DE CEP CADASTRADAS                        ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "56",
                            Descricao = "NOSSO NÚMERO NO CORRESPONDENTE NÃO FOI INFORMADO                                                                 ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "57",
                            Descricao = "REMESSA CONTENDO DUAS INSTRUÇÕES INCOMPATÍVEIS – NÃO PROTESTAR E DIAS DEPROTESTO OU PRAZO PARA PROTESTO INVÁLIDO",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "58",
                            Descricao = "ENTRADAS REJEITADAS – REPROVADO NO REPRESAMENTO PARA ANÁLISE                                                     ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "60",
                            Descricao = "CNPJ/CPF DO SACADO INVÁLIDO – TÍTULO RECUSADO                                                                    ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "87",
                            Descricao = "EXCEDE PRAZO MÁXIMO ENTRE EMISSÃO E VENCIMENTO                                                                   ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "AA",
                            Descricao = "SERVIÇO DE COBRANÇA INVÁLIDO                                                                                     ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "AB",
                            Descricao = "SERVIÇO DE 0 OU 5 E BANCO COBRADOR <> ZEROS                                                                      ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "AE",
                            Descricao = "TÍTULO NÃO POSSUI ABATIMENTO                                                                                     ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "AI",
                            Descricao = "NOSSA CARTEIRA INVÁLIDA                                                                                          ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "AJ",
                            Descricao = "MODALIDADE COM BANCOS CORRESPONDENTES INVÁLIDA                                                                   ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "AL",
                            Descricao = "SACADO IMPEDIDO DE ENTRAR NESTA COBRANÇA                                                                         ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "AU",
                            Descricao = "DATA DA OCORRÊNCIA INVÁLIDA                                                                                      ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "AV",
                            Descricao = "VALOR DA TARIFA DE COBRANÇA INVÁLIDA                                                                             ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "AX",
                            Descricao = "TÍTULO EM PAGAMENTO PARCIAL                                                                                      ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "BC",
                            Descricao = "ANÁLISE GERENCIAL-SACADO INVÁLIDO P/OPERAÇÃO CRED.                                                               ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "BD",
                            Descricao = "ANÁLISE GERENCIAL-SACADO INADIMPLENTE.                                                                           ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "BE",
                            Descricao = "ANÁLISE GERENCIAL-SACADO DIFERE DO EXIGIDO                                                                       ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "BF",
                            Descricao = "ANÁLISE GERENCIAL-VENCTO EXCEDE VENCTO DA OPCRED                                                                 ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "BG",
                            Descricao = "ANÁLISE GERENCIAL-SACADO COM BAIXA LIQUIDEZ                                                                      ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "BH",
                            Descricao = "ANÁLISE GERENCIAL-SACADO EXCEDE CONCENTRAÇÃO                                                                     ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "CC",
                            Descricao = "VALOR DE IOF INCOMPATÍVEL COM A ESPÉCIE DOCUMENTO                                                                ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "CD",
                            Descricao = "EFETIVAÇÃO DE PROTESTO SEM AGENDA VÁLIDA                                                                         ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "CE",
                            Descricao = "TÍTULO NÃO ACEITO - PESSOA FÍSICA                                                                                ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "CF",
                            Descricao = "EXCEDE PRAZO MAX DA ENTRADA AO VENCIMENTO                                                                        ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "CG",
                            Descricao = "TÍTULO NÃO ACEITO - POR ANÁLISE GERENCIAL                                                                        ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "CH",
                            Descricao = "TÍTULO EM ESPERA - EM ANÁLISE PELO BANCO                                                                         ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "CJ",
                            Descricao = "ANÁLISE GERENCIAL-VENCTO DO TITULO ABAIXO PRZCURTO                                                               ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "CK",
                            Descricao = "ANÁLISE GERENCIAL-VENCTO DO TITULO ABAIXO PRZLONGO                                                               ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "CS",
                            Descricao = "TITULO REJEITADO PELA CHECAGEM DE DUPLICATAS                                                                     ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "DA",
                            Descricao = "ANÁLISE GERENCIAL – ENTRADA DE TÍTULO DESCONTADO COM LIMITE CANCELADO                                            ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "DB",
                            Descricao = "ANÁLISE GERENCIAL – ENTRADA DE TÍTULO DESCONTADO COM LIMITE VENCIDO                                              ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "DC",
                            Descricao = "ANÁLISE GERENCIAL - CEDENTE COM LIMITE CANCELADO                                                                 ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "DD",
                            Descricao = "ANÁLISE GERENCIAL – CEDENTE É SACADO E TEVE SEU LIMITE CANCELADO                                                 ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "DE",
                            Descricao = "ANÁLISE GERENCIAL - APONTAMENTO NO SERASA                                                                        ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "DG",
                            Descricao = "ENDEREÇO SACADOR/AVALISTA NÃO INFORMADO                                                                          ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "DH",
                            Descricao = "CEP DO SACADOR/AVALISTA NÃO INFORMADO                                                                            ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "DI",
                            Descricao = "CIDADE DO SACADOR/AVALISTA NÃO INFORMADO                                                                         ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "DJ",
                            Descricao = "ESTADO DO SACADOR/AVALISTA INVÁLIDO OU N INFORMADO                                                               ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "DM",
                            Descricao = "CLIENTE SEM CÓDIGO DE FLASH CADASTRADO NO COBRADOR                                                               ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "DN",
                            Descricao = "TÍTULO DESCONTADO COM PRAZO ZERO- RECUSADO                                                                       ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "DP",
                            Descricao = "DATA DEREFERÊNCIA MENOR QUE DATA DE EMISSÃO DO TÍTULO                                                            ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "DT",
                            Descricao = "NOSSO NUMERO DO CORRESP NÃO DEVE SER INFORMADO                                                                   ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "EB",
                            Descricao = "HSBC NÃO ACEITA ENDEREÇO SACADO COM MAIS DE 38 CARACTERES                                                        ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "G1",
                            Descricao = "ENDEREÇO DO SACADOR INCOMPLETO ( LEI 12.039)                                                                     ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "G2",
                            Descricao = "SACADOR IMPEDIDO DE MOVIMENTAR                                                                                   ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "G3",
                            Descricao = "CONCENTRAÇÃO DE CEP NÃO PERMITIDA                                                                                ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "G4",
                            Descricao = "VALOR DO TÍTULO NÃO PERMITIDO                                                                                    ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "HA",
                            Descricao = "SERVIÇO E MODALIDADE INCOMPATÍVEIS                                                                               ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "HB",
                            Descricao = "INCONSISTÊNCIAS ENTRE REGISTROS TÍTULO E SACADOR                                                                 ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "HC",
                            Descricao = "OCORRÊNCIA NÃO DISPONÍVEL                                                                                        ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "HD",
                            Descricao = "TÍTULO COM ACEITE                                                                                                ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "HF",
                            Descricao = "BAIXA LIQUIDEZ  DO SACADO                                                                                        ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "HG",
                            Descricao = "SACADO INFORMOU QUE NÃO PAGA BOLETOS                                                                             ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "HH",
                            Descricao = "SACADO NÃO CONFIRMOU A NOTA FISCAL                                                                               ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "HI",
                            Descricao = "CHECAGEM PRÉVIA NÃO EFETUADA                                                                                     ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "HJ",
                            Descricao = "SACADO DESCONHECE COMPRA E NOTA FISCAL                                                                           ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "HK",
                            Descricao = "COMPRA E NOTA FISCAL CANCELADAS PELO SACADO                                                                      ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "HL",
                            Descricao = "CONCENTRAÇÃO ALÉM DO PERMITIDO P/ÁREA DE CRÉDITO                                                                 ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "HM",
                            Descricao = "VENCIMENTO ACIMA DO PERMITIDO P/ÁREA DE CRÉDITO                                                                  ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "HN",
                            Descricao = "EXCEDE O PRAZO LIMITE DA OPERAÇÃO                                                                                ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "IX",
                            Descricao = "TÍTULO DE CARTÃO DE CRÉDITO NÃO ACEITA INSTRUÇÕES                                                                ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "JB",
                            Descricao = "TÍTULO DE CARTÃO DE CRÉDITO INVÁLIDO PARA O PRODUTO                                                              ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "JC",
                            Descricao = "PRODUTO SOMENTE PARA CARTÃO DE CRÉDITO                                                                           ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "JH",
                            Descricao = "CB DIRETA COM OPERAÇÃO DE DESCONTO AUTOMÁTICO                                                                    ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "JI",
                            Descricao = "ESPÉCIE DE DOCUMENTO INCOMPATÍVEL PARA PRODUTO DE CARTÃO DE CRÉDITO                                              ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "JK",
                            Descricao = "PRODUTO NÃO PERMITE ALTERAR VALOR E VENCIMENTO                                                                   ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "JQ",
                            Descricao = "TÍTULO EM CORRESPONDENTE – ALTERAÇÃO NÃO PERMITIDA                                                               ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "JS",
                            Descricao = "TÍTULO POSSUI DESC/ABATIM/MORA/MULTA                                                                             ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "JT",
                            Descricao = "TÍTULO POSSUI AGENDA                                                                                             ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "KC",
                            Descricao = "TÍTULO JÁ SUSTADO                                                                                                ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "KD",
                            Descricao = "SERVIÇO DE COBRANÇA NÃO PERMITIDO PARA CARTEIRA                                                                  ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "KE",
                            Descricao = "TÍTULO POSSUI CARACTERES NÃO PERMITIDOS                                                                          ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "ZL",
                            Descricao = "PEDIDO DE ALTERAÇÃO SEM PARCELA DE RATEIO                                                                        ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "ZQ",
                            Descricao = "SEM INFORMAÇÃO DA NOTA FISCAL ELETRÔNICA                                                                         ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "ZR",
                            Descricao = "CHAVE DE ACESSO NF REJEITADA                                                                                     ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "ZS",
                            Descricao = "CHAVE DE ACESSO NF DUPLICADA                                                                                     ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "ZT",
                            Descricao = "QUANTIDADE NF EXCEDE A QUANTIDADE PERMITIDA (30)                                                                 ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "ZU",
                            Descricao = "CHAVE DE ACESSO NF INVÁLIDA                                                                                      ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        }
                    }
                },
                new OcorrenciaBancaria
                {
                    Codigo = "05",
                    Descricao = "Campo Livre Alterado        ",
                    StatusTitulo =
                        StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "06",
                    Descricao = "Liquidação Normal           ",
                    StatusTitulo =
                        StatusDeBoletoEnum.Baixado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "08",
                    Descricao = "Liquidação Em Cartório      ",
                    StatusTitulo =
                        StatusDeBoletoEnum.BaixaEmCartorio.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "09",
                    Descricao = "Baixa Automática            ",
                    StatusTitulo =
                        StatusDeBoletoEnum.Cancelado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "10",
                    Descricao = "Baixa por ter sido liquidado",
                    StatusTitulo =
                        StatusDeBoletoEnum.Cancelado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "12",
                    Descricao = "Confirma Abatimento         ",
                    StatusTitulo =
                        StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "13",
                    Descricao = "Abatimento Cancelado        ",
                    StatusTitulo =
                        StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "14",
                    Descricao = "Vencimento Alterado         ",
                    StatusTitulo =
                        StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "15",
                    Descricao = "Baixa Rejeitada",
                    StatusTitulo =
                        StatusDeBoletoEnum.Rejeitado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new OcorrenciaBancariaMotivo
                        {
                            // These are the reasons for occurrence 15. Every entry here repeats
                            // the parent's Rejeitado status. The codes overlap with other lists
                            // but carry different meanings. "05" here is a write-off request for a
                            // title already written off or settled, while under occurrence 03 "05"
                            // is an invalid or too-early due date. Looking up "05" without first
                            // selecting the parent occurrence would give the wrong text. These
                            // descriptions are padded to a shorter width than those in the other
                            // two reason lists.
                            Codigo = "05",
                            Descricao = "SOLICITAÇÃO DE BAIXA PARA TÍTULO JÁ BAIXADO OU LIQUIDADO  ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "06",
                            Descricao = "SOLICITAÇÃO DE BAIXA PARA TÍTULO NÃO REGISTRADO NO SISTEMA",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "08",
                            Descricao = "SOLICITAÇÃO DE BAIXA PARA TÍTULO EM FLOAT                 ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        }
                    }
                },
                new OcorrenciaBancaria
                {
                    Codigo = "16",
                    Descricao = "Instrução Rejeitada",
                    StatusTitulo =
                        StatusDeBoletoEnum.Rejeitado.To<int>(),
                    Motivos = new List<OcorrenciaBancariaMotivo>
                    {
                        new OcorrenciaBancariaMotivo
                        {
                            // These are the reasons for occurrence 16, and every entry is
                            // Rejeitado like its parent. The order is not ordinal string order:
                            // "99" comes after the letter codes, although "99" sorts before "AA"
                            // under ordinal comparison. Code that binary-searches or otherwise
                            // assumes sorted input would miss entries. This list's "99" is a
                            // reason, unrelated to the top-level occurrence "99" that describes a
                            // protest fee.
                            Codigo = "04",
                            Descricao = "DATA DE VENCIMENTO NÃO NUMÉRICA OU INVÁLIDA                                                                      ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "05",
                            Descricao = "DATA DE VENCIMENTO INVÁLIDA OU FORA DO PRAZO MÍNIMO                                                              ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "14",
                            Descricao = "REGISTRO EM DUPLICIDADE                                                                                          ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "19",
                            Descricao = "DATA DE DESCONTO INVÁLIDA OU MAIOR QUE A DATA DE VENCIMENTO                                                      ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "20",
                            Descricao = "CAMPO LIVRE NÃO INFORMADO                                                                                        ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "21",
                            Descricao = "TÍTULO NÃO REGISTRADO NO SISTEMA                                                                                 ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "22",
                            Descricao = "TÍTULO BAIXADO OU LIQUIDADO                                                                                      ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "26",
                            Descricao = "ESPÉCIE DE DOCUMENTO INVÁLIDA                                                                                    ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "27",
                            Descricao = "INSTRUÇÃO NÃO ACEITA, POR NÃO TER SIDO EMITIDA ORDEM DE PROTESTO AO CARTÓRIO                                     ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "28",
                            Descricao = "TÍTULO TEM INSTRUÇÃO DE CARTÓRIO ATIVA                                                                           ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "29",
                            Descricao = "TÍTULO NÃO TEM INSTRUÇÃO DE CARTEIRA ATIVA                                                                       ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "30",
                            Descricao = "EXISTE INSTRUÇÃO DE NÃO PROTESTAR, ATIVA PARA O TÍTULO                                                           ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "36",
                            Descricao = "VALOR DE PERMANÊNCIA (MORA) NÃO NUMÉRICO                                                                         ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "37",
                            Descricao = "TÍTULO DESCONTADO – INSTRUÇÃO NÃO PERMITIDA PARA A CARTEIRA                                                      ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "38",
                            Descricao = "VALOR DO ABATIMENTO NÃO NUMÉRICO OU MAIOR QUE A SOMA DO VALOR DO TÍTULO + PERMANÊNCIA + MULTA                    ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "39",
                            Descricao = "TÍTULO EM CARTÓRIO                                                                                               ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "40",
                            Descricao = "INSTRUÇÃO RECUSADA – REPROVADO NO REPRESAMENTO PARA ANÁLISE                                                      ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "44",
                            Descricao = "TÍTULO ZERADO OU EM BRANCO; OU NÃO NUMÉRICO NA REMESSA                                                           ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "51",
                            Descricao = "TIPO/NÚMERO DE INSCRIÇÃO SACADOR/AVALISTA INVÁLIDO                                                               ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "53",
                            Descricao = "PRAZO DE VENCIMENTO DO TÍTULO EXCEDE AO DA CONTRATAÇÃO                                                           ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "57",
                            Descricao = "REMESSA CONTENDO DUAS INSTRUÇÕES INCOMPATÍVEIS – NÃO PROTESTAR E DIAS DE PROTESTO OU PRAZO PARA PROTESTO INVÁLIDO",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "AA",
                            Descricao = "SERVIÇO DE COBRANÇA INVÁLIDO                                                                                     ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "AE",
                            Descricao = "TÍTULO NÃO POSSUI ABATIMENTO                                                                                     ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "AG",
                            Descricao = "MOVIMENTO NÃO PERMITIDO – TÍTULO À VISTA OU CONTRA APRESENTAÇÃO                                                  ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "AH",
                            Descricao = "CANCELAMENTO DE VALORES INVÁLIDOS                                                                                ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "AI",
                            Descricao = "NOSSA CARTEIRA INVÁLIDA                                                                                          ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "AK",
                            Descricao = "TÍTULO PERTENCE A OUTRO CLIENTE                                                                                  ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "AU",
                            Descricao = "DATA DA OCORRÊNCIA INVÁLIDA                                                                                      ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "BA",
                            Descricao = "BANCO CORRESPONDENTE RECEBEDOR NÃO É O COBRADOR ATUAL                                                            ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "BB",
                            Descricao = "TÍTULO DEVE ESTAR EM CARTÓRIO PARA BAIXAR                                                                        ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "CT",
                            Descricao = "TÍTULO JÁ BAIXADO                                                                                                ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "CW",
                            Descricao = "TÍTULO JÁ TRANSFERIDO                                                                                            ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "DO",
                            Descricao = "TÍTULO EM PREJUÍZO                                                                                               ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "IX",
                            Descricao = "TÍTULO DE CARTÃO DE CRÉDITO NÃO ACEITA INSTRUÇÕES                                                                ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "JK",
                            Descricao = "PRODUTO NÃO PERMITE ALTERAÇÃO DE VALOR DE TÍTULO                                                                 ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "JQ",
                            Descricao = "TÍTULO EM CORRESPONDENTE – NÃO ALTERAR VALOR                                                                     ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "JS",
                            Descricao = "TÍTULO POSSUI DESCONTOS/ABTO/MORA/MULTA                                                                          ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "JT",
                            Descricao = "TÍTULO POSSUI AGENDA DE PROTESTO/DEVOLUÇÃO                                                                       ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        },
                        new OcorrenciaBancariaMotivo
                        {
                            Codigo = "99",
                            Descricao = "OCORRÊNCIA DESCONHECIDA NA REMESSA                                                                               ",
                            StatusTitulo =
                                StatusDeBoletoEnum.Rejeitado.To<int>()
                        }
                    }
                },
                new OcorrenciaBancaria
                {
                    Codigo = "19",
                    Descricao = "Confirma Recebimento de Ordem de Protesto                  ",
                    StatusTitulo =
                        StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "20",
                    Descricao = "Confirma Recebimento de Ordem de Sustação                  ",
                    StatusTitulo =
                        StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "22",
                    Descricao = "Seu número alterado                                        ",
                    StatusTitulo =
                        StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "23",
                    Descricao = "Título enviado para cartório                               ",
                    StatusTitulo =
                        StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "24",
                    Descricao = "Confirma recebimento de ordem de não protestar             ",
                    StatusTitulo =
                        StatusDeBoletoEnum.NaoAlterar.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "28",
                    Descricao = "Débito de Tarifas/Custas – Correspondentes                 ",
                    StatusTitulo =
                        StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "40",
                    Descricao = "Tarifa de Entrada (debitada na Liquidação)                 ",
                    StatusTitulo =
                        StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "43",
                    Descricao = "Baixado por ter sido protestado                            ",
                    StatusTitulo =
                        StatusDeBoletoEnum.Cancelado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "96",
                    Descricao = "Tarifa Sobre Instruções – Mês anterior                     ",
                    StatusTitulo =
                        StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "97",
                    Descricao = "Tarifa Sobre Baixas – Mês Anterior                         ",
                    StatusTitulo =
                        StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "98",
                    Descricao = "Tarifa Sobre Entradas – Mês Anterior                       ",
                    StatusTitulo =
                        StatusDeBoletoEnum.Rejeitado.To<int>()
                },
                new OcorrenciaBancaria
                {
                    Codigo = "99",
                    Descricao = "Tarifa Sobre Instruções de Protesto/Sustação – Mês Anterior",
                    StatusTitulo =
                        StatusDeBoletoEnum.Rejeitado.To<int>()
                }

                #endregion
            };
            // A new list and new entry objects are created on every call. A caller that edits an
            // entry or its Motivos therefore changes only its own copy, and later calls still
            // return the literal values.
            return listaRetorno;
        }

        /// <summary>
        /// Maps each document species code to its display name. Only "01", "02", "03", "04", "05",
        /// "08", "12", "31" and "99" exist. A lookup of any other code, such as "06", throws
        /// KeyNotFoundException through the indexer, and TryGetValue returns false.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // The collection initializer calls Add for each pair. A repeated key therefore
            // compiles but throws ArgumentException every time this method runs. Each name is
            // padded with trailing spaces to 20 characters, the length of "Duplicata Mercantil "
            // and "Duplicata de Serviço". Any key added here needs a matching key in the
            // abbreviation table so that lookups in both tables stay aligned.
            var especies = new Dictionary<string, string>
            {
                {"01", "Duplicata Mercantil "},
                {"02", "Nota Promissória    "},
                {"03", "Cheque              "},
                {"04", "Letra de Câmbio     "},
                {"05", "Recibo              "},
                {"08", "Apólice de Seguro   "},
                {"12", "Duplicata de Serviço"},
                {"31", "Cartão de Crédito   "},
                {"99", "Outros              "},
            };
            // The dictionary is built without a custom comparer, so keys are matched with the
            // default ordinal, case-sensitive string comparison. As a result, " 01" or "1" do not
            // find "01". A fresh dictionary is returned on each call.
            return especies;
        }

        /// <summary>
        /// Maps the same species codes to short abbreviations, so one code yields both forms. For
        /// example, "12" gives "DS" here and "Duplicata de Serviço" in the name table. The values
        /// are not all the same length: "99" gives "OUT", which has three characters, while every
        /// other abbreviation has two.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Unlike the name table, these values carry no padding. The keys must remain identical
            // to those of the name table for a code to resolve in both, and a repeated key here
            // also throws ArgumentException when the method runs.
            var especies = new Dictionary<string, string>
            {
                {"01", "DM"},
                {"02", "NP"},
                {"03", "CH"},
                {"04", "LC"},
                {"05", "RC"},
                {"08", "AS"},
                {"12", "DS"},
                {"31", "CC"},
                {"99", "OUT"},
            };
            // A new dictionary is returned on each call, so adding or removing keys in the
            // returned instance does not alter what later calls receive.
            return especies;
        }

        /// <summary>
        /// Maps remittance instruction codes to their names. These codes belong to a different code
        /// space from the return occurrences. "05" here is Cancelamento de Abatimento, while the
        /// return occurrence "05" is Campo Livre Alterado, and a cancelled abatement is reported
        /// back as "13". Looking up a remittance code in the occurrence table, or the reverse,
        /// therefore gives unrelated text. The keys run from "01" to "47" with gaps such as "03"
        /// and "11" through "17".
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Each name is padded with trailing spaces to the width of the longest entry. That
            // entry is "Alteração do Valor Nominal do título", which is 36 characters followed by
            // 3 spaces. The padding is part of the stored value, and a repeated key would make Add
            // throw ArgumentException when this method runs.
            var retorno = new Dictionary<string, string>
            {
                {"01", "Remessa                                "},
                {"02", "Pedido de Baixa                        "},
                {"04", "Concessão de Abatimento                "},
                {"05", "Cancelamento de Abatimento             "},
                {"06", "Alteração de Vencimento                "},
                {"07", "Campo Livre                            "},
                {"08", "Alteração de seu Número                "},
                {"09", "Protestar                              "},
                {"10", "Pedido de Não Protestar                "},
                {"18", "Sustar Protesto                        "},
                {"47", "Alteração do Valor Nominal do título   "}
            };
            // The dictionary was just built from literals and is returned directly, so each caller
            // owns its instance and no other call shares it.
            return retorno;
        }
    }
}
