grammar IdealCmdGrammar;

command_stmt : query_cmd
             | set_statment
             | run_stmt
             | factoryrest_stmt
             | restart_stmt
             | shutdown_stmt
             | wait_cmd
             | waitsec_cmd
             | enable_stmt
             | disable_stmt
             | delete_stmt
             | setrelative_stmt
             | ramp_stmt
             | EOF
             ;

wait_cmd : WAIT_TOK (MS_TOK | NS_TOK | SECS_TOK)* (INTEGER | FLOAT) SEMICOLON ;

waitsec_cmd : WAITSEC_TOK INTEGER SEMICOLON ;

run_stmt : RUN_TOK IDENTIFIER SEMICOLON ;

factoryrest_stmt : FACTORYRESET_TOK SEMICOLON ;

restart_stmt : (RESTART_TOK | RESET_TOK) SEMICOLON ;

shutdown_stmt : SHUTDOWN_TOK SEMICOLON ;

query_cmd : QUERY_TOK location propertyList SEMICOLON ;

set_statment : SET_TOK (setroute_stmt | setvaluefilter_stmt) SEMICOLON ;

setroute_stmt : routeid_stmt (route_parameters)+ ;

route_parameters : route_type | numericValue | propertyKeyPair ;

delete_stmt : DELETE_TOK routeid_stmt SEMICOLON ;

enable_stmt : ENABLE_TOK (routeid_stmt | location) SEMICOLON ;

disable_stmt : DISABLE_TOK (routeid_stmt | location) SEMICOLON ;

routeid_stmt : ROUTE_TOK IDENTIFIER IDENTIFIER ;

route_type : GATED_TOK | NONGATED_TOK | PREAEC_TOK | CROSSPOINT_TOK ;

setvaluefilter_stmt : location (propertyValueList | setfilter_stmt) ;

setfilter_stmt : FILTERTYPE_TOK (IDENTIFIER COMMA propertyValueList | NONE_TOK) ;

setrelative_stmt : SETRELATIVE_TOK location propertyValueList SEMICOLON ;

ramp_stmt : RAMP_TOK location propertyValueList SEMICOLON ;

location : IDENTIFIER (PERIOD IDENTIFIER)* ;

propertyList : IDENTIFIER (COMMA IDENTIFIER)* ;

propertyValueList : propertyKeyPair (COMMA propertyKeyPair)* ;

propertyKeyPair : IDENTIFIER propertyValue ;

propertyValue : numericValue | IDENTIFIER | TRUE_TOK | FALSE_TOK ;

numericValue : INTEGER | FLOAT ;

QUERY_TOK : 'query' ;
SET_TOK : 'set' ;
RESTART_TOK : 'restart' ;
SHUTDOWN_TOK : 'shutdown' ;
RESET_TOK : 'reset' ;
RUN_TOK : 'run' ;
WAIT_TOK : 'wait' ;
WAITSEC_TOK : 'waitsec' ;
MS_TOK : 'ms' ;
NS_TOK : 'ns' ;
SECS_TOK : 'secs' ;
GATED_TOK : 'Gated' ;
NONGATED_TOK : 'NonGated' ;
PREAEC_TOK : 'PreAEC' ;
CROSSPOINT_TOK : 'Crosspoint' ;
CLEAR_TOK : 'Clear' ;
NONE_TOK : 'None' | 'none' ;
FACTORYRESET_TOK : 'factoryreset' | 'factoryReset' ;
ROUTE_TOK : 'route' ;
FILTER_TOK : 'filter' ;
FILTERTYPE_TOK : 'FilterType' | 'filtertype' ;
DELETE_TOK : 'delete' ;
ENABLE_TOK : 'enable' ;
DISABLE_TOK : 'disable' ;
IF_TOK : 'if' ;
AND_TOK : 'and' ;
OR_TOK : 'or' ;
TRUE_TOK : 'True' | 'true' ;
FALSE_TOK : 'False' | 'false' ;
RAMP_TOK : 'ramp' ;
SETRELATIVE_TOK : 'setrelative' ;

MULT : '*' ;
DIV : '/' ;
PLUS : '+' ;
MINUS : '-' ;
GT : '>' ;
GE : '>=' ;
LT : '<' ;
LE : '<=' ;
EQ : '=' ;

INTEGER : UNARY_OPERATOR? DIGIT+ ;
FLOAT : UNARY_OPERATOR? UNSIGNED_FLOAT ;
UNARY_OPERATOR : PLUS | MINUS ;
UNSIGNED_FLOAT : DIGIT+ PERIOD DIGIT* | PERIOD DIGIT+ ;

IDENTIFIER : (LETTER | '_') (LETTER | DIGIT | '_')* ;

WS : [ \t]+ -> skip ;
NEWLINE : '\r'? '\n' -> skip ;
BLOCKCOMMENT : '/*' .*? '*/' -> skip ;
LINECOMMENT : '//' ~[\r\n]* -> skip ;

PERSECONDS : '/s' ;
SEMICOLON : ';' ;
COMMA : ',' ;
PERIOD : '.' ;
LEFTBRACE : '{' ;
RIGHTBRACE : '}' ;
LEFTPAREN : '(' ;
RIGHTPAREN : ')' ;
STRING : '"' ~["\r\n]* '"' ;
CHAR : '\'' ~['\r\n] '\'' ;

fragment DIGIT : [0-9] ;
fragment LETTER : [a-zA-Z] ;
