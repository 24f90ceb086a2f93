grammar rfc3339;

timestamp : newdatetime | olddatetime ;

newdatetime : fulldate TEE fulltime ;

olddatetime : partialdate SPACE hhmmss ;

partialdate : MONTHS SPACE datedigits ;

fulldate : INT HYPHEN INT HYPHEN INT ;

fulltime : partialtime timeOffset? ;

timesecfrac : DOT (INT)+ ;

timeOffset : ZEE | timeNumOffset ;

timeNumOffset : (PLUS | HYPHEN) INT COLON INT ;

partialtime : hhmmss timesecfrac? ;

hhmmss : INT COLON INT COLON INT ;

datedigits : (SPACE INT | INT) ;

INT : [0-9]+ ;
MONTHS : JANUARY | FEBRUARY | MARCH | APRIL | MAY | JUNE | JULY | AUGUST | SEPTEMBER | OCTOBER | NOVEMBER | DECEMBER ;
HYPHEN : '-' ;
COLON : ':' ;
COMMA : ',' ;
SPACE : ' ' ;
DOT : '.' ;
PLUS : '+' ;
TEE : 'T' ;
ZEE : 'Z' ;
JANUARY : 'Jan' ;
FEBRUARY : 'Feb' ;
MARCH : 'Mar' ;
APRIL : 'Apr' ;
MAY : 'May' ;
JUNE : 'Jun' ;
JULY : 'Jul' ;
AUGUST : 'Aug' ;
SEPTEMBER : 'Sep' ;
OCTOBER : 'Oct' ;
NOVEMBER : 'Nov' ;
DECEMBER : 'Dec' ;
