using UnityEngine;

namespace DraveLio.IAP {

    /// <summary>
    /// Outcome of every IAP request. getMessage carries the text that goes with the response code.
    /// </summary>
    internal interface IResult {

        // 2.6.5.0 응답 코드 리턴
        int getResponse();

        // 2.6.5.1 응답 메시지 리턴
        string getMessage();

        // 2.6.5.2 응답 코드가 0 이면 true
        bool isSuccess();

        // 2.6.5.3 JSON 문자열 변경
        string toJSONString();

    }

}
