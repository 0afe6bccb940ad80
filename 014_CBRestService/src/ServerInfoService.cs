namespace CB_RestService {

    namespace ServerInfoService {
    }
}
