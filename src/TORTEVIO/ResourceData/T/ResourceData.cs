using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using TORTEVIO.ResourceData.K;
using TORTEVIO.T;

namespace TORTEVIO.ResourceData.T
{
    public abstract class IResourceData : Int32Key, SetByJson
    {
        // SetByJson
        public abstract void SetByJson(JObject jObject);
        // 고유번호
        public int Id { get; set; }
        // 활성화
        public State State { get; set; }
        // 카테고리
        public int Category { get; set; }
        // 중요도
        public int Priority { get; set; }
        // 키
        public int Key() { return Id; }

        public abstract string GetString(string key);
    }


    // 각각의 리소스 종류 (스킬, 캐릭터, 몬스터, ...)
    // 파일 한개에 여러개의 데이터를 저장하고. 그 여러개의 데이터들을 관리한다.
    public abstract class IDatas
    {
        // 저장매체 종류
        public K.Storage Storage;
        // 카테고리별 List(키는 카테고리. ResourceData의 Category값.
        public List<int>[] Categories;
        // 리소스 데이터 리스트
        public List<IResourceData> List;
        // 최대 Category값
        public int MaxCategory;
        // 변경되었는지 (List가 변경되었는지)
        public bool IsAdd = true;

        // 자식데이터를 생성합니다.
        public abstract IResourceData Create();
        // 기본값을 지정합니다.
        public abstract void SetDefaultJObject(JObject jobject);
        // 기본값을 반환합니다.
        public abstract JObject GetDefaultJObject();
        // Type값을 반환
        public abstract int GetTypeAtIndex();

        public abstract void SetTypeAtIndex(int rhs);
    }
}
