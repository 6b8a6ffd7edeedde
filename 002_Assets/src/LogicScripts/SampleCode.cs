/// <summary>
/// Internal enum with two explicit values, A as 123, B as 431.
/// </summary>
enum SampleCode {
        A = 123,
        B = 431
    }
