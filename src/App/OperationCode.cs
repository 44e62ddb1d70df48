namespace App {
    internal enum OperationCode {
        
        Value00 = 0,
        
        Value01 = 1,
        
        Value02 = 2,
        
        Value03 = 3,
        
        Value04 = 4,
        
        Value05 = 5,
        
        Value06 = 6,
        
        Value07 = 7,
        
        Value08 = 8,
        
        Value09 = 9,
        
        Value10 = 10,
        
        Value11 = 11,
        
        Value12 = 12,
        
        Value13 = 13,
        
        Value14 = 14,
        
        Value15 = 15,
        
        Value16 = 16,
        
        Value17 = 17,
        
        Value18 = 18,
        
        Value19 = 19,
        
        Value20 = 20,
        
        Value21 = 21,
        
        Value22 = 22,
        
        Value23 = 23,
        
        Value24 = 24,
        
        Value25 = 25,
        
        Value26 = 26,
        
        Value27 = 27,
        
        Value28 = 28,
        
        Value29 = 29,
        
        Value30 = 30,
        
        Value31 = 31,
        
        Value32 = 32,
        
        Value33 = 33,
        
        Value34 = 34,
        
        Value35 = 35,
        
        Value36 = 36,
        
        Value37 = 37,
        
        Value38 = 38,
        
        Value39 = 39,
        
        Value40 = 40,
        
        Value41 = 41,
        
        Value42 = 42,
        
        Value43 = 43,
        
        Value44 = 44,
        
        Value45 = 45,
        
        Value46 = 46,
        
        Value47 = 47,
        
        Value48 = 48,
        
        Value49 = 49,
        
        Value50 = 50,
        
        Value51 = 51,
        
        Value52 = 52,
        
        Value53 = 53,
        
        Value54 = 54,
        
        Value55 = 55,
        
        Value56 = 56,
        
        Value57 = 57,
        
        Value58 = 58,
        
        Value59 = 59,
        
        Value60 = 60,
        
        Value61 = 61,
        
        Value62 = 62,
        
        Value63 = 63,
        
        Value64 = 64,
        
        Value65 = 65,
        
        Value66 = 66,
        
        Value67 = 67,
        
        Value68 = 68,
        
        Value69 = 69,
        
        Value70 = 70,
        
        Value71 = 71,
        
        Value72 = 72,
        
        Value73 = 73,
        
        Value74 = 74,
        
        Value75 = 75,
        
        Value76 = 76,
        
        Value77 = 77,
        
        Value78 = 78,
    }
}
