-- The host's tables that the add-ons read and write, in Access SQL; statements end with ";".
-- The host example (and the tests) create the database file from it when the file is missing.
CREATE TABLE tabela_config (Unidade INTEGER);
CREATE TABLE Tabela_Fun (Codigo INTEGER PRIMARY KEY, Nome TEXT(50), Gerente YESNO, Vendedor YESNO, Operador YESNO, Administrativo YESNO, Loja INTEGER, Mestre YESNO);
CREATE TABLE Tabela_Seguranca (Funcionario INTEGER, Codigo INTEGER, Permissao YESNO, Ordenacao INTEGER);
CREATE TABLE Tabela_Categ (Codigo INTEGER PRIMARY KEY, Nome TEXT(50));
CREATE TABLE Tabela_Pro (Codigo TEXT(20) PRIMARY KEY, Descricao TEXT(50), Categoria INTEGER, Preco_Venda CURRENCY, Data_Preco DATETIME, Data_Atualizado DATETIME, Data_GPO DATETIME, Data_Web DATETIME, Etiquetas YESNO);
CREATE TABLE Tabela_Cor (Codigo TEXT(10) PRIMARY KEY, Nome TEXT(30));
CREATE TABLE Tabela_Grade (Codigo TEXT(20) PRIMARY KEY, Tam_01 TEXT(5), Tam_02 TEXT(5), Tam_03 TEXT(5), Tam_04 TEXT(5), Tam_05 TEXT(5), Tam_06 TEXT(5), Tam_07 TEXT(5), Tam_08 TEXT(5), Tam_09 TEXT(5), Tam_10 TEXT(5), Tam_11 TEXT(5), Tam_12 TEXT(5), Tam_13 TEXT(5), Tam_14 TEXT(5), Tam_15 TEXT(5), Tam_16 TEXT(5), Tam_17 TEXT(5), Tam_18 TEXT(5), Tam_19 TEXT(5), Tam_20 TEXT(5));
CREATE TABLE Tabela_Codigo (Barras TEXT(20) PRIMARY KEY, Codigo TEXT(20), Cor TEXT(10), Tamanho TEXT(5), Data_Atualizado DATETIME, Data_gpo DATETIME, Data_WEB DATETIME);
CREATE TABLE Tabela_TabPreco (CodTabPre INTEGER PRIMARY KEY, DescTabPre TEXT(50), Automatico YESNO, Fator DOUBLE);
CREATE TABLE Tabela_Precos (CodTabPre INTEGER, CodPro TEXT(20), Preco CURRENCY, Data_Web DATETIME);
CREATE TABLE Tabela_Fila_Precos (Contador COUNTER, Tipo TEXT(10), Codigo TEXT(20), CodTabPre INTEGER, Preco CURRENCY, Funcionario INTEGER, Data_Cadastro DATETIME, Quem_Aplicou INTEGER, Data_Aplicacao DATETIME, Data_Exclusao DATETIME);
CREATE TABLE Tabela_Tarefas (Contador COUNTER, Dia_lancamento DATETIME, Quem_Criou INTEGER, Quem_Executa INTEGER, Dia_Ultima DATETIME, Dia_Proxima DATETIME, Assunto TEXT(50), Tarefa MEMO, Progresso INTEGER, Data_Conclusao DATETIME, Status INTEGER, Prioridade INTEGER, Comentarios MEMO);
CREATE TABLE Tabela_Ocorrencias (Codigo COUNTER, Codigo_Contador INTEGER, Cliente INTEGER, Fornecedor INTEGER, Transportadora INTEGER, Funcionario INTEGER, Assunto TEXT(50), Contato TEXT(50), Data_cadastro DATETIME, Dia DATETIME, Ocorrencia MEMO, Data_Atualizado DATETIME);
CREATE TABLE Tabela_Exclusoes (Codigo INTEGER PRIMARY KEY, Tabela TEXT(40), Tipo INTEGER, Onde MEMO, Data_inclusao DATETIME, Data_gpo DATETIME);
